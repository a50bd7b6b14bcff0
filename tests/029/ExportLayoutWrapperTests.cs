/*
 * Checks export-layout helpers on drawings loaded into the Host: the geometric extents of a
 * multiple insert and of column text, the custom-object test on host, plug-in and wrapper classes,
 * and the trimmer's inside, outside and across results. Each drawing test resets the Host, loads
 * drawing text whose leading numbers become the object handles, and fetches the entity through
 * Get.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ExportLayout;
using Autodesk.AutoCAD.ExportLayout.Wrappers;
using Autodesk.AutoCAD.Runtime;
using CadHost;
using Xunit;

namespace Tests.P029
{
    /// <summary>A plug-in's own entity class (not one of the host's): a custom object.</summary>
    public class CustomThing : Entity { }

    /// <summary>A plug-in class that wraps a native class the export must not treat as custom.</summary>
    [Wrapper("AcDbMPolygon")]
    public class PolygonThing : Entity { }

    public class ExportLayoutWrapperTests
    {
        /// <summary>
        /// Opens the object for read by handle. The leading number in the drawing text is read as
        /// hex, so the object written as 30 is found with 0x30.
        /// </summary>
        private static DBObject Get(long handle) =>
            Host.Database.GetObjectId(false, new Handle(handle), 0).GetObject(OpenMode.ForRead);

        [Fact]
        public void ExtentsOfAThreeByTwoMultipleInsertCoverTheWholeArray()
        {
            Host.Reset();
            Host.OpenDrawingText(
                "20 BlockTableRecord Name=B\n" +
                "21 Line Owner=20 StartPoint=0,0,0 EndPoint=2,1,0\n" +
                "30 MInsertBlock Position=10,10,0 BlockTableRecord=20 Columns=3 Rows=2 ColumnSpacing=5 RowSpacing=4\n");
            // The block's line spans 2 by 1. The first copy starts at 10,10; the others are spread
            // over three columns 5 apart and two rows 4 apart.
            Extents3d ext = GeometricExtentsCalculator.GetGeometricExtents((Entity)Get(0x30));
            Assert.Equal(10, ext.MinPoint.X, 9);
            Assert.Equal(10, ext.MinPoint.Y, 9);
            Assert.Equal(22, ext.MaxPoint.X, 9);   // last copy at 10 + 2 * 5, its line 2 long
            // The last row sits at 10 + 1 * 4 = 14, and its line rises 1 more to 15.
            Assert.Equal(15, ext.MaxPoint.Y, 9);
        }

        [Fact]
        public void ExtentsOfATwoColumnTextAwayFromTheOriginCoverOnlyItsColumns()
        {
            Host.Reset();
            Host.OpenDrawingText(
                "30 MText Location=100,100,0 ActualWidth=20 ActualHeight=4 ColumnType=StaticColumns ColumnCount=2\n");
            // The location is the top-left corner: the box runs down by ActualHeight 4 to 96 and
            // right by ActualWidth 20 to 120.
            Extents3d ext = GeometricExtentsCalculator.GetGeometricExtents((Entity)Get(0x30));
            Assert.Equal(100, ext.MinPoint.X, 9);
            Assert.Equal(96, ext.MinPoint.Y, 9);
            Assert.Equal(120, ext.MaxPoint.X, 9);
            Assert.Equal(100, ext.MaxPoint.Y, 9);
        }

        [Fact]
        public void IsCustomObjectTakesPlugInClassesExceptTheExcludedOnes()
        {
            Host.Reset();
            Host.OpenDrawingText(
                "10 Line StartPoint=0,0,0 EndPoint=1,0,0\n" +
                "11 CustomThing\n" +
                "12 PolygonThing\n");
            // Line is a host class, so it is not custom. CustomThing is custom. PolygonThing is
            // left out because its Wrapper attribute names a native class.
            Assert.False(DatabaseHelper.IsCustomObject(Get(0x10).ObjectId));
            Assert.True(DatabaseHelper.IsCustomObject(Get(0x11).ObjectId));
            Assert.False(DatabaseHelper.IsCustomObject(Get(0x12).ObjectId));
        }

        [Fact]
        public void TrimmerTellsInsideOutsideAndAcrossFromTheBoxes()
        {
            // The boundary's box spans 0..10 in X and Y, and each line below is placed against
            // that box.
            var boundary = new Line(new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0), new Autodesk.AutoCAD.Geometry.Point3d(10, 10, 0));
            using (var trimmer = new Trimmer())
            {
                trimmer.CheckContainment(new Line(new Autodesk.AutoCAD.Geometry.Point3d(1, 1, 0), new Autodesk.AutoCAD.Geometry.Point3d(2, 2, 0)), boundary);
                Assert.True(trimmer.HasAccurateResults && trimmer.EntityCompletelyInside);
                trimmer.CheckContainment(new Line(new Autodesk.AutoCAD.Geometry.Point3d(20, 1, 0), new Autodesk.AutoCAD.Geometry.Point3d(30, 2, 0)), boundary);
                Assert.True(trimmer.HasAccurateResults && trimmer.EntityCompletelyOutside);
                // This line runs from X 5 to 30 and crosses the boundary box, so the check cannot
                // settle the case and reports it as on the boundary.
                trimmer.CheckContainment(new Line(new Autodesk.AutoCAD.Geometry.Point3d(5, 5, 0), new Autodesk.AutoCAD.Geometry.Point3d(30, 5, 0)), boundary);
                Assert.False(trimmer.HasAccurateResults);
                Assert.True(trimmer.EntityOnBoundary);
            }
        }
    }
}
