/*
 * Tests the ribbon services through CadHost. Each test resets the host, opens a drawing written as
 * lines of handle, type and properties, and loads the ribbon assembly so its handlers register. It
 * then shows contextual tabs and changes the selection to check what the handlers set. Cases cover
 * drop-down counts on the wall and slab tabs, enabling slab edge-profile editing, edit-in-place
 * roof line state, idle-time enabling of Join Faces, and edit-in-place tab titles. Most tests end
 * by hiding their tab so its handlers come off before the next test.
 */
using System.Threading;
using Autodesk.Aec.UI.Ribbon;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using Xunit;
using UI = Autodesk.Aec.UI.Ribbon.ApplicationServices.Application;

namespace Tests.P018
{
    public class RibbonServicesTests
    {
        /// <summary>
        /// Handles in the drawing text are hexadecimal, so the line "10 Wall" is Id(0x10).
        /// </summary>
        private static ObjectId Id(long handle) => CadHost.Host.Database.GetObjectId(false, new Handle(handle), 0);

        /// <summary>
        /// Builds a tab with one panel whose source holds the given items.
        /// </summary>
        private static RibbonTab Tab(string id, params RibbonItem[] items)
        {
            var source = new RibbonPanelSource();
            foreach (RibbonItem item in items) source.Items.Add(item);
            var tab = new RibbonTab { Id = id };
            tab.Panels.Add(new RibbonPanel { Source = source });
            return tab;
        }

        /// <summary>
        /// A split button holding one command button, whose text the drop-down handler replaces
        /// with a label and a count.
        /// </summary>
        private static RibbonSplitButton Split(string id, string buttonId)
        {
            var split = new RibbonSplitButton { Id = id };
            split.Items.Add(new RibbonCommandButton { Id = buttonId });
            return split;
        }

        private static void Load(string drawing)
        {
            // Reset comes first so objects and handlers from an earlier test do not carry over.
            CadHost.Host.Reset();
            CadHost.Host.OpenDrawingText(drawing);
            CadHost.Host.Load(typeof(AecRibbonServices).Assembly);   // its extension application registers the handlers
        }

        [Fact]
        public void ShownWallTabGetsTheWallHandlersAndHidingItTakesThemOff()
        {
            Load("10 Wall WallCustomGeometrySweepCount=3 WallInterferencesCount=1\n11 Wall WallInterferencesCount=1\n");
            RibbonSplitButton sweep = Split(Autodesk.Aec.UI.Ribbon.Data.WallProps.WallSweepSplitBtnId, "AECID_WallSweepsEdit");
            RibbonSplitButton interference = Split(Autodesk.Aec.UI.Ribbon.Data.WallProps.WallInterferenceConditionSplitBtnId, "AECID_WallInterferenceConditionsEdit");
            RibbonTab tab = Tab("ACA.AECID_ContextualWallTab", sweep, interference);
            // Both walls are selected, and the counts asserted below match wall 10.
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x10), Id(0x11) });
            RibbonPaletteSet palette = RibbonServices.RibbonPaletteSet;
            // Clearing the active tab makes the later assignment a real change that raises
            // activation.
            palette.RibbonControl.ActiveTab = null;

            // Showing the tab attaches the wall handlers, and activating it then hooks the
            // drop-downs.
            palette.ShowContextualTabs(new[] { tab }, null);
            palette.RibbonControl.ActiveTab = tab;
            sweep.OpenDropDown();
            interference.OpenDropDown();
            Assert.Equal("Sweeps (3)", sweep.Items[0].Text);
            Assert.Equal("Interference Conditions (1)", interference.Items[0].Text);

            // Hiding the tab removes the handlers. After the text is cleared and the tab
            // reactivated, opening the drop-down leaves the text empty.
            palette.ShowContextualTabs(null, new[] { tab });
            sweep.Items[0].Text = "";
            palette.RibbonControl.ActiveTab = null;
            palette.RibbonControl.ActiveTab = tab;                  // Activated no longer hooks the drop-downs
            sweep.OpenDropDown();
            Assert.Equal("", sweep.Items[0].Text);
        }

        [Fact]
        public void ShownSlabTabCountsTheFirstSelectedSlabAndEnablesItsEdgeProfileEdit()
        {
            // The second edge of slab 22 uses style 21, whose fascia profile is 20. Slab 23 has no
            // styled edge, and 24 is not a slab.
            Load("20 ProfileDefinition\n21 SlabEdgeStyle HasFascia=true FasciaProfileId=20\n" +
                 "22 Slab Edges=0,21 BodyModifierCount=2\n23 Slab Edges=0,0 BodyModifierCount=5\n24 Wall\n");
            RibbonSplitButton body = Split("AECID_SlabBodyModifier", "AECID_SlabBodyModifiersEdit");
            var edit = new RibbonCommandButton { Id = SlabEdgeEditProfileInPlace.SlabEditProfileInPlaceBtn };
            RibbonTab tab = Tab("AECID_Contextual_SlabTab", body, edit);
            RibbonPaletteSet palette = RibbonServices.RibbonPaletteSet;
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x22), Id(0x23) });
            palette.ShowContextualTabs(new[] { tab }, null);        // its host event hooks the drop-downs
            palette.RibbonControl.ActiveTab = tab;
            body.OpenDropDown();
            Assert.Equal("Body Modifiers (2)", body.Items[0].Text);  // the first selected slab
            Assert.False(edit.IsEnabled);                           // two selected

            // With one slab selected, a show call with nothing to add or remove raises the host
            // event again and re-runs the enable check.
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x22) });
            palette.ShowContextualTabs(null, null);
            Assert.True(edit.IsEnabled);                            // its second edge's style has a fascia profile
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x24) });
            // The drop-down reads the current selection, so a wall gives a count of zero.
            body.OpenDropDown();
            Assert.Equal("Body Modifiers (0)", body.Items[0].Text);  // not a slab
            palette.ShowContextualTabs(null, new[] { tab });
        }

        [Fact]
        public void EditInPlaceTabFollowsTheRoofLineEditsOfTheEntityUnderEdit()
        {
            // Wall 10 is under in-place edit and has two roof line edits, the last being AddStep;
            // wall 11 is not under edit.
            Load("10 Wall RoofLineEditOperations=AddGable,AddStep\n11 Wall\n20 InplaceEditor Entity=10\n");
            RibbonTab tab = Tab("ACA.AECID_IPE_WallRoofFloorLineTab");
            var eip = UI.UIBindings.EIPProps;

            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x11) });
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(new[] { tab }, null);   // ends with a host event
            Assert.False(eip.IsSelected);                           // the selection is not the wall under edit
            Assert.False(eip.AddGableOrStep || eip.ReverseOrRemove);

            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x10) });
            // A show call with no tabs, used only to raise the host event for the new selection.
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(null, null);
            Assert.True(eip.IsSelected);
            Assert.False(eip.AddGableOrStep);                       // the last edit was Add Step
            Assert.True(eip.ReverseOrRemove);
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(null, new[] { tab });
        }

        [Fact]
        public void IdleRefreshEnablesJoinFacesForOneMassElementWithFacesToJoin()
        {
            Load("10 MassElement Body=6\n11 MassElement Body=1\n");
            // Starts enabled so the first assertion shows that the handler turned it off.
            var join = new RibbonCommandButton { Id = JoinFacesProps.JoinFacesBtnId, IsEnabled = true };
            RibbonTab tab = Tab("AECID_Contextual_MassElementTab", join);
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x10), Id(0x11) });
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(new[] { tab }, null);
            Assert.False(join.IsEnabled);                           // two selected

            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x10) });
            Thread.Sleep(250);                                      // idle refreshes at most every 200 ms
            // An empty command gives the host an idle turn, where the refresh runs.
            CadHost.Host.Run("");
            Assert.True(join.IsEnabled);

            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { Id(0x11) });
            Thread.Sleep(250);
            CadHost.Host.Run("");
            Assert.False(join.IsEnabled);                           // one face: nothing to join
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(null, new[] { tab });
        }

        [Fact]
        public void ActivatedDoorWindowEditTabIsTitledForTheObjectUnderEdit()
        {
            // The in-place editor at 20 first points at the door.
            Load("10 Door\n11 Window\n20 InplaceEditor Entity=10\n");
            RibbonTab tab = Tab("AECID_IPE_DWOTab");
            RibbonControl control = RibbonServices.RibbonPaletteSet.RibbonControl;
            control.ActiveTab = null;
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(new[] { tab }, null);
            control.ActiveTab = tab;
            Assert.Equal("Edit Door In Place", tab.Title);

            control.ActiveTab = null;
            // Points the editor at the window while the tab is inactive. Activating the tab again
            // recomputes the title.
            using (var t = CadHost.Host.Database.TransactionManager.StartTransaction())
            {
                ((Autodesk.Aec.DatabaseServices.InplaceEditor)t.GetObject(Id(0x20), OpenMode.ForWrite)).Entity = Id(0x11);
                t.Commit();
            }
            control.ActiveTab = tab;
            Assert.Equal("Edit Window In Place", tab.Title);
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(null, new[] { tab });
        }
    }
}
