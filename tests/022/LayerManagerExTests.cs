/*
 * Checks the layer manager extension in the layer palette. Show resets the host, opens a drawing
 * with one layer, Walls, loads the extension assembly, and runs LAYER with palette actions typed
 * as lines before returning the palette's control. The tests read the toolbar buttons, images and
 * context menu items that were added, follow the Change Layer Standard submenu, call a private
 * click handler by reflection, and count the palette update requests raised by xrecord updates.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Aec;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.LayerManager;
using CadHost;
using Xunit;

namespace Tests.P022
{
    /// <summary>The layer manager extension in the host stand-in's layer palette (LAYER). The native layer-standards
    /// module is absent, so the jobs that reach it end at its first call.</summary>
    public class LayerManagerExTests
    {
        private static LayerManagerControl Show(params string[] palette)
        {
            Host.Reset();
            Host.OpenDrawingText("2 LayerTableRecord Name=Walls\n");
            Host.Load(typeof(AecLayerManagerEx).Assembly);
            // The empty line after the given actions, such as "focus Walls", ends the LAYER input.
            Host.Run(new[] { "LAYER" }.Concat(palette).Concat(new[] { "" }).ToArray());
            return PaletteHost.Current.LayerManagerControl;
        }

        /// <summary>
        /// Buttons that show only an image have no text, so their tooltip serves as the label.
        /// </summary>
        private static string Label(ToolStripItem i) => string.IsNullOrEmpty(i.Text) ? i.ToolTipText : i.Text;

        [Fact]
        public void FirstRunAddsTheButtonsAndMenuItems()
        {
            var c = Show();
            var tree = c.TreeToolBar.Items.Cast<ToolStripItem>().ToList();
            Assert.Equal(new[] { "Layer Standards", "Layer Key Styles", "Layer Key Overrides", "Load Filter Groups", "Save Filter Groups" },
                tree.Take(5).Select(Label));
            Assert.All(tree.Take(5), i => Assert.IsType<Autodesk.AutoCAD.LayerManager.ToolBarButton>(i));
            Assert.IsType<ToolStripSeparator>(tree[5]);
            // The five buttons use images 0, 1, 2, 4 and 5, skipping 3, so the list holds more
            // images than these buttons show.
            Assert.Equal(9, c.TreeToolBar.ImageList.Images.Count);
            Assert.Equal(new[] { 0, 1, 2, 4, 5 }, tree.Take(5).Select(i => i.ImageIndex));
            var standardFilterMenu = c.TreeContextMenu.Items[7];
            Assert.Equal("New Standards Filter...", standardFilterMenu.Text);
            // The toolbar button's Tag is the menu item it stands for, here the eighth entry of
            // the tree context menu.
            Assert.Same(standardFilterMenu, tree.Single(i => Label(i) == "New Standards Filter").Tag);
            Assert.Equal("New Layer from Standard...", c.ListContextMenu.Items[5].Text);
            Assert.Equal("Change Layer Standard", c.ListContextMenu.Items[6].Text);
            Assert.Same(c.ListContextMenu.Items[5], c.ListToolBar.Items[1].Tag);
        }

        [Fact]
        public void TheChangeStandardSubmenuIsBuiltOnHoverForTheLayerInFocusUpToTheNativeModule()
        {
            var c = Show("hover Change Layer Standard");
            var change = (Autodesk.AutoCAD.LayerManager.MenuItem)c.ListContextMenu.Items[6];
            // With no layer in focus, the item is disabled and holds only a placeholder entry.
            Assert.False(change.Enabled);
            Assert.Equal("TempItem", change.DropDownItems[0].Text);

            // A second LAYER run on the same palette focuses Walls before hovering, which enables
            // the item.
            Host.Run("LAYER", "focus Walls", "hover Change Layer Standard", "");
            Assert.True(change.Enabled);
            // the placeholder is gone; the standards come from the native module, which is absent here
            Assert.Equal(0, change.DropDownItems.Count);
        }

        [Fact]
        public void ClickingAStandardAppliesItThroughTheNativeCall()
        {
            Show("focus Walls");
            // The handler is private, so it is fetched by reflection. Invoke wraps whatever it
            // throws in a TargetInvocationException, whose inner exception is the failed native
            // load.
            var click = typeof(AecLayerManagerEx).GetMethod("createLayerStandardList_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            var e = Assert.Throws<TargetInvocationException>(() =>
                click.Invoke(new AecLayerManagerEx(), new object[] { new Autodesk.AutoCAD.LayerManager.MenuItem { Text = "AIA (256 Character)" }, EventArgs.Empty }));
            Assert.IsType<DllNotFoundException>(e.InnerException);
            Assert.Contains("AecLayerManagerUI.arx", e.InnerException.Message);
        }

        [Fact]
        public void OnlyAStandardsFilterRecordUpdateRefreshesThePalette()
        {
            // Only the xrecord whose text value names the standards filter counts; the one with
            // other text leaves the counter at zero.
            var c = Show("click New Standards Filter");
            var filter = new Xrecord { Data = new ResultBuffer(new TypedValue((int)DxfCode.Bool, true), new TypedValue((int)DxfCode.Text, "AcLyAecStandardsFilter")) };
            var other = new Xrecord { Data = new ResultBuffer(new TypedValue((int)DxfCode.Bool, true), new TypedValue((int)DxfCode.Text, "Other")) };
            c.RaiseDbObjectUpdated(other);
            Assert.Equal(0, c.UpdateRequests);
            c.RaiseDbObjectUpdated(filter);
            Assert.Equal(1, c.UpdateRequests);
        }
    }
}
