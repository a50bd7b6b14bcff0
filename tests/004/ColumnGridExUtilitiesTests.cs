/*
 * Checks the text the column-grid utilities give for a distance and an angle. With no unit
 * arguments the text follows the drawing's variables: after LUPREC becomes 1, 12.5000 turns into
 * 12.5. Explicit arguments choose the unit, 3 for radians and 1 for degrees-minutes-seconds,
 * followed by the precision.
 */
using Autodesk.Aec.ColumnGridEx;
using CadHost;
using Xunit;

namespace Tests.P004
{
    public class ColumnGridExUtilitiesTests
    {
        [Fact]
        public void DistancesAndAnglesFollowTheDrawingsUnitsWhenNoneAreGiven()
        {
            Host.Reset();
            Assert.Equal("12.5000", AecColumnGridExUtilities.GetStringFromDistance(12.5));
            Assert.Equal("90", AecColumnGridExUtilities.GetStringFromAngle(System.Math.PI / 2));
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("LUPREC", 1);
            Assert.Equal("12.5", AecColumnGridExUtilities.GetStringFromDistance(12.5));
            Assert.Equal("1.57r", AecColumnGridExUtilities.GetStringFromAngle(System.Math.PI / 2, 3, 2));
            Assert.Equal("60d0'0\"", AecColumnGridExUtilities.GetStringFromAngle(System.Math.PI / 3, 1, 4)); // degrees-minutes-seconds
        }
    }
}
