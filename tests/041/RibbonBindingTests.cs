/*
 * Tests that a ribbon toggle and a copied radio-group item follow host system variables through
 * the event manager. Setting a variable changes no control until dispatchEvent names it; then the
 * bound controls read the variable again. A copied item takes its variable, its dependency and its
 * id from the source, and the id lookup returns the copy, not the source.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.RasterDesign.Ribbon;
using Xunit;

namespace Tests.P041
{
    public class RibbonBindingTests
    {
        [Fact]
        public void AutoCloseLoopsToggleFollowsTheVariable()
        {
            CadHost.Host.Reset();
            Application.SetSystemVariable("AutoCloseLoops", 1);
            RDRibbonToggleButton toggle = BindingsMgd.instance.depend_auto_close_loops;
            // A second read gives the same instance, so the toggle checked below is the one that
            // event dispatch updates.
            Assert.Same(toggle, BindingsMgd.instance.depend_auto_close_loops);
            AeciRibbonEventManager.dispatchEvent("AutoCloseLoops");
            Assert.True(toggle.IsChecked);
            Application.SetSystemVariable("AutoCloseLoops", 0);
            AeciRibbonEventManager.dispatchEvent("AutoCloseLoops");
            Assert.False(toggle.IsChecked);
            // The user's toggle goes to the data manager, which writes only in the dialog tester process.
            toggle.IsChecked = true;
            Assert.Equal((short)0, Application.GetSystemVariable("AutoCloseLoops"));
            // Dispatch reads the variable's 0 again, so the check made by the user is undone.
            AeciRibbonEventManager.dispatchEvent("AutoCloseLoops");
            Assert.False(toggle.IsChecked);
        }

        [Fact]
        public void CopiedItemEnablesOnItsDependencyAndIsFoundByItsId()
        {
            CadHost.Host.Reset();
            Application.SetSystemVariable("UseRSnap", 0);
            Application.SetSystemVariable("SnapWindowSize", 12);
            var source = new RDRadioButtonGroup_VToolsRemoval { VarName = "SnapWindowSize", DependVarName = "UseRSnap", RDID = "rsnap.size" };
            var item = new RDRadioButtonGroup_VToolsRemoval();
            item.CopyFrom(source);
            Assert.Equal(12, item.VarValueInt);
            // UseRSnap is 0, so the copy starts disabled.
            Assert.False(item.IsEnabled);
            Assert.Same(item, RDContMgd.GetContByRDID("rsnap.size"));
            Application.SetSystemVariable("UseRSnap", 1);
            AeciRibbonEventManager.dispatchEvent("UseRSnap");
            Assert.True(item.IsEnabled);
            // With DependCheckedEnable false the enable rule is inverted: UseRSnap is now 1, so
            // the new copy starts disabled.
            source.DependCheckedEnable = false;
            var inverted = new RDRadioButtonGroup_VToolsRemoval();
            inverted.CopyFrom(source);
            Assert.False(inverted.IsEnabled);
        }
    }
}
