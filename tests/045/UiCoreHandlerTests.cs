/*
 * Calls managed handlers of a UI-core assembly, reached through the P045 alias, in ways that
 * should not touch its native frame refresh. ReachesRefresh detects the refresh only indirectly:
 * any exception that is not an assertion failure counts as having reached it. Other tests cover
 * the ribbon's application-menu check, the message-box button mapping, and the hideable-dialog
 * settings dictionary reached through a raw block that holds a GC handle to it.
 */
extern alias P045;

using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using Autodesk.Internal.Windows;
using Autodesk.Windows;
using Xunit;

namespace Tests.P045
{
    /// <summary>
    /// The managed handlers of the UI-core module that need no native call. The native half is absent:
    /// the frame refresh (auz) is native, so a call that reaches it fails instead of refreshing.
    /// </summary>
    public unsafe class UiCoreHandlerTests
    {
        /// <summary>
        /// Returns true when the action throws anything other than an xUnit assertion failure,
        /// which here means it reached the native refresh; assertion failures still propagate.
        /// </summary>
        private static bool ReachesRefresh(Action action)
        {
            try { action(); return false; }
            catch (Exception e) when (!(e is Xunit.Sdk.XunitException)) { return true; }
        }

        [Fact]
        public void OnlyAnAddedItemsVisibilityChangeReachesTheRefresh()
        {
            var added = new RibbonItem();
            var removed = new RibbonItem();
            // Add and then Remove of the same item leaves it unhooked, the Add of the other item
            // hooks it, and null arguments are ignored without throwing.
            P045::Module1.OnItemsCollectionChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, removed));
            P045::Module1.OnItemsCollectionChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removed));
            P045::Module1.OnItemsCollectionChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added));
            P045::Module1.OnItemsCollectionChanged(null, null);
            Assert.False(ReachesRefresh(() => removed.IsVisible = false));
            // An enabled-state change on the hooked item does not reach the refresh; only
            // IsVisible does.
            Assert.False(ReachesRefresh(() => added.IsEnabled = false));
            Assert.True(ReachesRefresh(() => added.IsVisible = false));
        }

        [Fact]
        public void MenuButtonIsInTheRibbonOnlyWhenARibbonShowsIt()
        {
            // The static ribbon is saved here and restored in finally, so other tests keep their
            // own.
            RibbonControl saved = ComponentManager.Ribbon;
            try
            {
                ComponentManager.Ribbon = null;
                // No ribbon, or a ribbon with the display flag left off, gives false; only the
                // flag set to true gives true.
                Assert.False(P045::Module1.ImpIsMenuButtonInRibbon(null));
                ComponentManager.Ribbon = new RibbonControl();
                Assert.False(P045::Module1.ImpIsMenuButtonInRibbon(null));
                ComponentManager.Ribbon.DisplayAppMenuButtonInRibbonVisible = true;
                Assert.True(P045::Module1.ImpIsMenuButtonInRibbon(null));
            }
            finally
            {
                ComponentManager.Ribbon = saved;
            }
        }

        [Fact]
        public void MapStandardButtonKeepsKnownFlagsAndReturnsOtherInputUnchanged()
        {
            // Each of the six single flags maps to itself through both the int overload and the
            // enum overload.
            foreach (int flag in new[] { 1, 2, 4, 8, 16, 32 })
            {
                Assert.Equal(flag, P045::Module1.MapStandardButton(flag));
                Assert.Equal(flag, P045::Module1.MapStandardButton((P045::Autodesk.UICore.AdMessageBox.StandardButton)flag));
            }
            Assert.Equal(1 | 8 | 32, P045::Module1.MapStandardButton(1 | 8 | 32));
            // The unknown bit 64, the non-flag value 3 and zero all come back unchanged.
            Assert.Equal(64 | 1, P045::Module1.MapStandardButton(64 | 1));
            Assert.Equal(3, P045::Module1.MapStandardButton((P045::Autodesk.UICore.AdMessageBox.StandardButton)3));
            Assert.Equal(0, P045::Module1.MapStandardButton(0));
        }

        [Fact]
        public void HideableDialogSettingsRoundTrip()
        {
            // RootSet stores a GC handle to the dictionary in this block; the handle is freed at
            // the end, before the block itself.
            IntPtr block = Marshal.AllocHGlobal(8);
            var settings = new HideableDialogSettingsDictionary();
            // RootInit runs before RootSet, and the same block is then used as the dictionary
            // pointer that the handlers take.
            P045::Module1.RootInit((P045::eu*)block);
            P045::Module1.RootSet((P045::eu*)block, settings);
            var c = (P045::AdImpHideableDialogSettingsDictionary*)block;
            fixed (char* id = "PurgeAll", title = "Purge", empty = "", app = "App", other = "Other")
            {
                // An empty or null id is refused.
                Assert.False(P045::Module1.AddHideableDialog(c, empty, title, null, null, null));
                Assert.False(P045::Module1.AddHideableDialog(c, null, title, null, null, null));
                Assert.True(P045::Module1.AddHideableDialog(c, id, title, empty, app, null));
                Assert.True(P045::Module1.ContainsHideableDialog(c, id));
                HideableDialogSettings s = settings["PurgeAll"];
                Assert.Equal("Purge", s.Title);
                // The empty category string is stored as null.
                Assert.Null(s.Category);
                Assert.Equal("App", s.Application);
                Assert.True(P045::Module1.SetHideableDialogResult(c, id, 6));
                Assert.True(P045::Module1.SetHideableDialogCategory(c, id, other));
                Assert.Equal(6, P045::Module1.GetHideableDialogResult(c, id));
                Assert.Equal("Other", s.Category);
                // Unknown ids are not contained, a title set for one is refused, its result reads
                // as 0, and no entry is added.
                Assert.False(P045::Module1.ContainsHideableDialog(c, other));
                Assert.False(P045::Module1.SetHideableDialogTitle(c, other, title));
                Assert.Equal(0, P045::Module1.GetHideableDialogResult(c, other));
                Assert.Single(settings);
            }
            GCHandle.FromIntPtr(Marshal.ReadIntPtr(block)).Free();
            Marshal.FreeHGlobal(block);
        }
    }
}
