// Part of the host stand-in (not the real host): the LAYER command shows the layer manager palette
// (Autodesk.AutoCAD.LayerManager.PaletteHost). The first show raises the palette's first-run event. The palette is
// printed (filter tree toolbar and menu, layer list toolbar and menu, with submenus; each item's Update handlers
// say whether it is enabled), then lines drive it: "focus <layer>" selects a layer, "hover <item>" rests the
// pointer on a menu item (its submenu is built), "click <item>" clicks an item (a toolbar button tied to a menu
// item through its Tag clicks that item), "list" prints it again; an empty line or end of input closes it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.LayerManager;

namespace CadHost
{
    public static partial class Host
    {
        private static bool ShowLayerPalette(string name)
        {
            if (!string.Equals(name, "LAYER", StringComparison.OrdinalIgnoreCase) && !string.Equals(name, "LAYERPALETTE", StringComparison.OrdinalIgnoreCase)) return false;
            var palette = PaletteHost.Show(PaletteError);
            var control = palette.LayerManagerControl;
            PrintPalette(control);
            while (true)
            {
                WritePrompt("Palette [Focus/Hover/Click/List] or <Enter> to close: ");
                var line = ReadLine();
                if (string.IsNullOrWhiteSpace(line)) return true;
                var words = line.Trim().Split(new[] { ' ' }, 2);
                var arg = words.Length > 1 ? words[1].Trim() : "";
                switch (words[0].ToUpperInvariant())
                {
                    case "FOCUS":
                        var layerTable = (LayerTable)Database.LayerTableId.GetObject(OpenMode.ForRead);
                        control.LayerInFocus = layerTable.Has(arg) ? layerTable[arg] : ObjectId.Null;
                        Write(control.LayerInFocus.IsNull ? "No layer \"" + arg + "\".\n" : "Layer in focus: " + arg + "\n");
                        break;
                    case "HOVER":
                        if (FindItem(control, arg) is Autodesk.AutoCAD.LayerManager.MenuItem menu)
                        {
                            try { menu.RaiseUpdate(); menu.RaiseMouseHover(); } catch (System.Exception e) { PaletteError(e); }
                            Write(ItemText(menu) + ":\n");
                            PrintItems(menu.DropDownItems.Cast<ToolStripItem>(), "  ");
                        }
                        else Write("No menu item \"" + arg + "\".\n");
                        break;
                    case "CLICK":
                        var item = FindItem(control, arg);
                        if (item is Autodesk.AutoCAD.LayerManager.ToolBarButton button && button.Tag is ToolStripItem tied) item = tied;
                        if (item == null) { Write("No item \"" + arg + "\".\n"); break; }
                        try
                        {
                            (item as Autodesk.AutoCAD.LayerManager.MenuItem)?.RaiseUpdate();
                            if (item.Enabled) item.PerformClick(); else Write(ItemText(item) + " is disabled.\n");
                        }
                        catch (System.Exception e) { PaletteError(e); }
                        break;
                    case "LIST":
                        PrintPalette(control);
                        break;
                    default:
                        Write("Focus <layer>, Hover <menu item>, Click <item>, List or <Enter>.\n");
                        break;
                }
            }
        }

        private static void PaletteError(System.Exception e)
        {
            e = Inner(e);
            if (e is DllNotFoundException) Write("The native module is not present under the host stand-in: " + e.Message + "\n");
            else Write("; error: " + e.GetType().Name + ": " + e.Message + "\n");
        }

        private static void PrintPalette(LayerManagerControl control)
        {
            Write("Layer palette\n Filter tree toolbar:\n");
            PrintItems(control.TreeToolBar.Items.Cast<ToolStripItem>(), "  ");
            Write(" Filter tree menu:\n");
            PrintItems(control.TreeContextMenu.Items.Cast<ToolStripItem>(), "  ");
            Write(" Layer list toolbar:\n");
            PrintItems(control.ListToolBar.Items.Cast<ToolStripItem>(), "  ");
            Write(" Layer list menu:\n");
            PrintItems(control.ListContextMenu.Items.Cast<ToolStripItem>(), "  ");
        }

        private static void PrintItems(IEnumerable<ToolStripItem> items, string indent)
        {
            foreach (var item in items.ToList())
            {
                if (item is ToolStripSeparator) { Write(indent + "----\n"); continue; }
                try
                {
                    (item as Autodesk.AutoCAD.LayerManager.ToolBarButton)?.RaiseUpdate();
                    (item as Autodesk.AutoCAD.LayerManager.MenuItem)?.RaiseUpdate();
                }
                catch (System.Exception e) { PaletteError(e); }
                var menu = item as ToolStripMenuItem;
                Write(indent + ItemText(item) + (item.Enabled ? "" : " (disabled)") + (menu != null && menu.Checked ? " (checked)" : "")
                    + (menu != null && menu.HasDropDownItems ? " >" : "") + "\n");
            }
        }

        private static string ItemText(ToolStripItem item) => string.IsNullOrEmpty(item.Text) ? item.ToolTipText : item.Text;

        private static ToolStripItem FindItem(LayerManagerControl control, string text)
        {
            IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
            {
                foreach (ToolStripItem i in items)
                {
                    yield return i;
                    if (i is ToolStripMenuItem m) foreach (var c in All(m.DropDownItems)) yield return c;
                }
            }
            var every = All(control.TreeToolBar.Items).Concat(All(control.TreeContextMenu.Items))
                .Concat(All(control.ListToolBar.Items)).Concat(All(control.ListContextMenu.Items));
            return every.FirstOrDefault(i => string.Equals(ItemText(i), text, StringComparison.OrdinalIgnoreCase));
        }
    }
}
