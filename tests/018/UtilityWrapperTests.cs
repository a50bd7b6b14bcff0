/*
 * Checks that UtilityWrapper reads wall and opening endcap style names from the drawing, and which
 * ribbon events make it raise PropertyChanged for those lists. It also checks that the wall
 * justification osnap flag reads back each value it is set to.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.UI.Ribbon.Data;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using Xunit;

namespace Tests.P018
{
    public class UtilityWrapperTests
    {
        [Fact]
        public void WallTabAndSelectionRefreshTheEndcapListsReadFromTheDrawing()
        {
            CadHost.Host.Reset();
            // Two plain endcap styles, one marked for openings, and wall 13 for the selection.
            CadHost.Host.OpenDrawingText(
                "10 EndcapStyle Name=Standard\n11 EndcapStyle Name=Brick\n12 EndcapStyle Name=Sill ForOpenings=true\n13 Wall\n");
            var wrapper = new UtilityWrapper();
            var changed = new List<string>();
            wrapper.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // Sorted descending before comparing, so the check does not depend on the order the
            // wrapper returns.
            Assert.Equal(new[] { "Standard", "Brick" }, wrapper.AvailableWallEndcapStyleNames.Cast<string>().OrderByDescending(n => n));
            Assert.Equal(new[] { "Sill" }, wrapper.AvailableOpeningEndcapStyleNames.Cast<string>());

            // Showing the wall tab refreshes the wall endcap list.
            RibbonServices.RibbonPaletteSet.ShowContextualTabs(new[] { new RibbonTab { Id = "ACA.AECID_ContextualWallTab" } }, null);
            Assert.Contains("AvailableWallEndcapStyleNames", changed);
            changed.Clear();
            CadHost.Host.Document.Editor.SetImpliedSelection(new Autodesk.AutoCAD.DatabaseServices.ObjectId[0]);
            Assert.Empty(changed);                                  // an empty selection changes nothing
            // Selecting the wall refreshes the opening endcap list.
            CadHost.Host.Document.Editor.SetImpliedSelection(new[] { CadHost.Host.Database.GetObjectId(false, new Autodesk.AutoCAD.DatabaseServices.Handle(0x13), 0) });
            Assert.Contains("AvailableOpeningEndcapStyleNames", changed);

            wrapper.IsWallJustificationOsnapEnabled = true;
            Assert.True(wrapper.IsWallJustificationOsnapEnabled);
            wrapper.IsWallJustificationOsnapEnabled = false;
            Assert.False(wrapper.IsWallJustificationOsnapEnabled);
        }
    }
}
