using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.UI.Ribbon.Data;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;
using Xunit;

namespace Tests.P001
{
    /// <summary>The building-systems layer's connect-to-panel command, as the host would run it (a test fixture).</summary>
    public class ConnectToPanelFixture
    {
        [CommandMethod("AecbConnectToPanel")]
        public static void ConnectToPanel()
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            // Both prompts read the host's queued answers; in the test these are the handles 10
            // and 11. If either prompt is not OK, the command returns before opening a
            // transaction.
            PromptEntityResult circuitOwner = ed.GetEntity("\nSelect panel to connect: ");
            PromptEntityResult target = ed.GetEntity("\nSelect panel to connect to: ");
            if (circuitOwner.Status != PromptStatus.OK || target.Status != PromptStatus.OK) return;
            using (Transaction t = circuitOwner.ObjectId.Database.TransactionManager.StartTransaction())
            {
                var panel = (Panel)t.GetObject(circuitOwner.ObjectId, OpenMode.ForRead);
                // The circuit id comes from the panel's first engineering data field, which the
                // test drawing fills from EngineeringCircuit=20.
                var circuitId = Autodesk.Aec.Building.DatabaseServices.PartManager.GetEngineeringData(panel).DataFields[0].ValueObjectId;
                ((Circuit)t.GetObject(circuitId, OpenMode.ForWrite)).PanelId = target.ObjectId;
                // Disposing a transaction without Commit aborts it, so the new PanelId would be
                // lost and the tab would find no connection.
                t.Commit();
            }
        }
    }

    public class PanelPropertiesTests
    {
        [Fact]
        public void ConnectToPanelShowsTheConnectedPanelAndEnablesRemoval()
        {
            CadHost.Host.Reset();
            CadHost.Host.OpenDrawingText(
                "10 Panel Name=LP-1 EngineeringCircuit=20\n" +
                "11 Panel Name=MDP\n" +
                "20 Circuit BelongsToPanelName=LP-1\n");
            CadHost.Host.Load(typeof(ConnectToPanelFixture).Assembly);
            var button = new RibbonCommandButton { Id = "AECBID_RemoveConnectionTo" };
            var source = new RibbonPanelSource();
            source.Items.Add(button);
            var tab = new RibbonTab { Id = "AECBID_Contextual_PanelTab" };
            tab.Panels.Add(new RibbonPanel { Source = source });
            var props = new PanelProperties();
            tab.Activated += props.PanelTab_ActivatedEvent;
            // Clearing the active tab first makes the next assignment a change from null to tab.
            RibbonServices.RibbonPaletteSet.RibbonControl.ActiveTab = null;
            RibbonServices.RibbonPaletteSet.RibbonControl.ActiveTab = tab;
            Assert.False(props.RemoveConnEnabled);               // nothing selected
            // Subscribed only around the command and removed in finally, so the shared host
            // document carries no handler into later tests.
            CadHost.Host.Document.CommandEnded += props.PanelTab_CommandEnded;
            try
            {
                // Handle 0x10 is the panel written as 10 in the drawing text. It is made the
                // implied selection, so that the tab has a selected panel to show when the command
                // ends.
                var panelId = CadHost.Host.Database.GetObjectId(false, new Handle(0x10), 0);
                CadHost.Host.Document.Editor.SetImpliedSelection(new[] { panelId });
                CadHost.Host.Run("AecbConnectToPanel", "10", "11");
                Assert.True(props.RemoveConnEnabled);
                Assert.Equal("Remove Connection To MDP", button.Text);
            }
            finally { CadHost.Host.Document.CommandEnded -= props.PanelTab_CommandEnded; }
        }
    }
}
