/*
 * Attaches WallProps' activation handler to a wall contextual tab by hand and checks how the
 * drop-downs are filled from the selected walls. Sweep counts come from the first selected wall, a
 * body-modifier count equal on both walls is shown as is, and interference counts that differ show
 * *VARIES*. The cleanup override buttons stay disabled until a selected wall has a component
 * override.
 */
using System.Collections;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.UI.Ribbon.Data;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using Xunit;

namespace Tests.P018
{
    public class WallTabTests
    {
        /// <summary>
        /// Adds a split button with one command button per id to the panel source and returns it.
        /// </summary>
        private static RibbonSplitButton Split(RibbonPanelSource source, string id, params string[] buttonIds)
        {
            var split = new RibbonSplitButton { Id = id };
            foreach (string b in buttonIds) split.Items.Add(new RibbonCommandButton { Id = b });
            source.Items.Add(split);
            return split;
        }

        /// <summary>
        /// Handles in the drawing text are hexadecimal, so "10 Wall" is Id(0x10).
        /// </summary>
        private static ObjectId Id(long handle) => CadHost.Host.Database.GetObjectId(false, new Handle(handle), 0);

        [Fact]
        public void ActivatedWallTabFillsItsDropDownsFromTheSelectedWalls()
        {
            CadHost.Host.Reset();
            CadHost.Host.OpenDrawingText(
                "10 Wall WallCustomGeometrySweepCount=3 WallModifierCount=1 WallCustomGeometryBodyCount=2 WallInterferencesCount=1\n" +
                "11 Wall WallCustomGeometrySweepCount=5 WallModifierCount=4 WallCustomGeometryBodyCount=2 WallInterferencesCount=0\n");
            var source = new RibbonPanelSource();
            RibbonSplitButton sweep = Split(source, WallProps.WallSweepSplitBtnId, "AECID_WallSweepsEdit");
            RibbonSplitButton body = Split(source, WallProps.WallBodyModifierSplitBtnId, "AECID_BODYMODIFIER");
            RibbonSplitButton interference = Split(source, WallProps.WallInterferenceConditionSplitBtnId, "AECID_WallInterferenceConditionsEdit");
            RibbonSplitButton cleanup = Split(source, WallProps.WallCleanUpEIPSplitBtnId, "AECID_WallCleanupOverrideRemove", "AECID_WallCleanupOverrideRemoveAll");
            var tab = new RibbonTab { Id = WallProps.WallContextualTabId };
            tab.Panels.Add(new RibbonPanel { Source = source });
            var props = new WallProps();
            // The handler is attached directly, without loading the ribbon assembly.
            tab.Activated += props.WallTab_ActivatedEvent;
            // Null first, so setting the tab is a real change that raises Activated.
            RibbonServices.RibbonPaletteSet.RibbonControl.ActiveTab = null;
            RibbonServices.RibbonPaletteSet.RibbonControl.ActiveTab = tab;

            // The selection is set after activation, yet the counts reflect it, so they are read
            // when each drop-down opens.
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x10), Id(0x11) });
            sweep.OpenDropDown();
            body.OpenDropDown();
            interference.OpenDropDown();
            Assert.Equal("Sweeps (3)", sweep.Items[0].Text);               // the first selected wall
            Assert.Equal("Body Modifiers (2)", body.Items[0].Text);        // the same on both walls
            Assert.Equal("Interference Conditions (*VARIES*)", interference.Items[0].Text);

            cleanup.OpenDropDown();
            // Neither wall has a component override yet.
            Assert.False(cleanup.Items[0].IsEnabled);
            // Gives wall 11 one override, so the next opening of the cleanup drop-down sees it.
            using (var t = CadHost.Host.Database.TransactionManager.StartTransaction())
            {
                ((IList)((Wall)t.GetObject(Id(0x11), OpenMode.ForRead)).WallComponentOverrides).Add("override");
                t.Commit();
            }
            cleanup.OpenDropDown();
            // Both the remove and the remove-all buttons enable once one selected wall has an
            // override.
            Assert.True(cleanup.Items[0].IsEnabled && cleanup.Items[1].IsEnabled);
        }
    }
}
