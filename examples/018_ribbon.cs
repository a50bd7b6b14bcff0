// Parts 018, 001 and 041: the host's part in running the ribbon's handlers. It shows the contextual tab for the
// selected objects through the stand-in's RibbonPaletteSet, opens the tab's drop-downs and prints their counts,
// runs the connect-to-panel command with a panel selected and prints the panel tab's button text, and prints
// 041's items with their texts. The tabs' items are the ribbon definition's, which is not in the tree. Run from
// the repository root:
//   MONO_PATH=out xvfb-run -a csharp -r:out/CadHost.exe -r:out/007_Autodesk.dll -r:out/018_AutodeskAec.dll -r:out/001_AutodeskAecBuildingUIRibbonData.dll -r:out/046_AutodeskRasterDesign.dll -r:out/041_AutodeskRasterDesignRibbon.dll examples/018_ribbon.cs
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;
using RibbonCommandButton = Autodesk.AutoCAD.Ribbon.RibbonCommandButton;
using Autodesk.Aec.Building.Elec.DatabaseServices;

// The building-systems layer's connect-to-panel command (the host's, not in the tree): connects the first
// panel's circuit to the second panel.
public class ConnectToPanelCommand
{
    [CommandMethod("AecbConnectToPanel")]
    public static void Connect()
    {
        var ed = CadHost.Host.Document.Editor;
        var from = ed.GetEntity("\nSelect panel to connect: ");
        var to = ed.GetEntity("\nSelect panel to connect to: ");
        using (var t = from.ObjectId.Database.TransactionManager.StartTransaction())
        {
            var panel = (Panel)t.GetObject(from.ObjectId, OpenMode.ForRead);
            var circuitId = Autodesk.Aec.Building.DatabaseServices.PartManager.GetEngineeringData(panel).DataFields[0].ValueObjectId;
            ((Circuit)t.GetObject(circuitId, OpenMode.ForWrite)).PanelId = to.ObjectId;
            t.Commit();
        }
    }
}

public static class RibbonExample
{
    static RibbonPaletteSet palette = RibbonServices.RibbonPaletteSet;
    static RibbonTab shown;

    // A tab of the ribbon definition: split buttons "split>count button", and command buttons.
    static RibbonTab Tab(string id, params string[] items)
    {
        var source = new RibbonPanelSource();
        foreach (string item in items)
        {
            string[] ids = item.Split('>');
            if (ids.Length == 1) { source.Items.Add(new RibbonCommandButton { Id = ids[0] }); continue; }
            var split = new RibbonSplitButton { Id = ids[0] };
            split.Items.Add(new RibbonCommandButton { Id = ids[1] });
            source.Items.Add(split);
        }
        var tab = new RibbonTab { Id = id };
        tab.Panels.Add(new RibbonPanel { Source = source });
        return tab;
    }

    // Selects the objects, shows their tab in place of the last one, makes it active and opens its drop-downs.
    static RibbonTab Show(RibbonTab tab, params long[] handles)
    {
        CadHost.Host.Document.Editor.SetImpliedSelection(handles.Select(h => CadHost.Host.Database.GetObjectId(false, new Handle(h), 0)).ToArray());
        palette.ShowContextualTabs(new[] { tab }, shown == null ? null : new[] { shown });
        palette.RibbonControl.ActiveTab = tab;
        shown = tab;
        Console.WriteLine(tab.Id + " (" + string.Join(" ", handles.Select(h => h.ToString("X"))) + "):");
        foreach (RibbonSplitButton split in tab.Panels[0].Source.Items.OfType<RibbonSplitButton>())
        {
            split.OpenDropDown();
            Console.WriteLine("  " + split.Id + ": " + split.Items[0].Text);
        }
        return tab;
    }

    public static void Run()
    {
        CadHost.Host.Reset();
        CadHost.Host.OpenDrawing("examples/018_ribbon.txt");
        CadHost.Host.Load(typeof(Autodesk.Aec.UI.Ribbon.AecRibbonServices).Assembly);
        CadHost.Host.Load(typeof(ConnectToPanelCommand).Assembly);

        Show(Tab("AECID_ContextualWallTab", "AECID_AecWallSweepSplitButton>AECID_WallSweepsEdit",
            "AECID_AecWallPlanModifierSplitButton>AECID_AecPlanModifierDialog", "AECID_AecWallBodyModifierSplitButton>AECID_BODYMODIFIER",
            "AECID_AecWallInterferenceConditionSplitButton>AECID_WallInterferenceConditionsEdit"), 0x10, 0x11);
        RibbonTab slabTab = Show(Tab("AECID_Contextual_SlabTab", "AECID_SlabBodyModifier>AECID_SlabBodyModifiersEdit",
            "AECID_SlabInterferenceCondition>AECID_SlabInterferenceConditionsEdit", "AECID_SlabEdgeProfileEdit"), 0x22);
        Console.WriteLine("  AECID_SlabEdgeProfileEdit enabled: " + slabTab.FindItem("AECID_SlabEdgeProfileEdit").IsEnabled);
        Show(Tab("AECID_Contextual_StairTab", "AECID_StairBodyModifier>AECID_StairBodyModifiersEdit",
            "AECID_StairInterferenceCondition>AECID_StairInterferenceConditionsEdit"), 0x30);
        Show(Tab("AECID_Contextual_StructuralMemberTab", "AECID_Contextual_StructureMemberBodyModifiers>AECID_MemberBodyModifiersEdit",
            "AECID_AecMemberInterferenceConditionSplitButton>AECID_MemberInterferenceConditionsEdit"), 0x40);

        // Part 001: the panel tab's remove-connection button, refreshed when the tab is activated and when the
        // connect-to-panel command ends (the building-systems ribbon, not in the tree, hooks these two).
        var panelProps = new Autodesk.Aec.Building.UI.Ribbon.Data.PanelProperties();
        RibbonTab panelTab = Tab("AECBID_Contextual_PanelTab", "AECBID_RemoveConnectionTo");
        panelTab.Activated += panelProps.PanelTab_ActivatedEvent;
        CadHost.Host.Document.CommandEnded += panelProps.PanelTab_CommandEnded;
        Show(panelTab, 0x50);
        Console.WriteLine("  before AecbConnectToPanel: " + panelTab.FindItem("AECBID_RemoveConnectionTo").Text);
        CadHost.Host.Run("AecbConnectToPanel", "50", "51");
        Console.WriteLine("  after AecbConnectToPanel: " + panelTab.FindItem("AECBID_RemoveConnectionTo").Text);

        // Part 041: the ribbon definition's items, named by the setting they are bound to, set up as the ribbon does.
        Console.WriteLine("041's ribbon items:");
        foreach (string name in new[] { "AutoCloseLoops", "StopAtInt", "StopAtVectorInt", "OverrideSnap", "OverridePolarTracking",
            "OverrideOrtho", "ExpandImageOnVectorMerge", "RespectDisplayOrder", "CreateNewRasterOnVectorMerge" })
        {
            var toggle = new Autodesk.RasterDesign.Ribbon.RDRibbonToggleButton { TextResName = name + "Text", ToolTipResName = name + "ToolTip" };
            toggle.EndInit();
            Console.WriteLine("  " + name + ": " + toggle.Text + " - " + ((RibbonToolTip)toggle.ToolTip).Content);
        }
        foreach (Autodesk.RasterDesign.Ribbon.RDRibbonItem group in new Autodesk.RasterDesign.Ribbon.RDRibbonItem[] {
            new Autodesk.RasterDesign.Ribbon.RDRadioButtonGroup_ImageDetach(), new Autodesk.RasterDesign.Ribbon.RDRadioButtonGroup_PromptOption(),
            new Autodesk.RasterDesign.Ribbon.RDRadioButtonGroup_VToolsRemoval() })
        {
            group.ToolTipResName = group.VarName + "ToolTip";
            Console.WriteLine("  " + group.VarName + ": " + ((RibbonToolTip)group.ToolTip).Content);
        }
    }
}

RibbonExample.Run();
