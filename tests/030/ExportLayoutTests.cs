/*
 * Tests the layout export. A drawing written as text is opened in the CadHost test host and the
 * export engine's assembly is loaded. Layout1 is then flattened into a new database whose model
 * space holds the paper space objects together with the viewport's model content, moved, scaled
 * and cut at the viewport's edges. Export resets the host before each drawing and sets
 * ANNOALLVISIBLE. Lines and Has read the result back from model space and match endpoints within
 * 1e-9.
 */
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ExportLayout;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using CadHost;
using Xunit;

namespace Tests.P030
{
    /// <summary>A plug-in's entity that draws itself as one line from its position.</summary>
    public class DrawnThing : Entity
    {
        public Point3d Position { get; set; }

        public override bool WorldDraw(WorldDraw wd)
        {
            wd.SubEntityTraits.TrueColor = new Autodesk.AutoCAD.Colors.EntityColor(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 5);
            return wd.Geometry.Draw(new Line(Position, Position + new Vector3d(4, 0, 0)));
        }
    }

    /// <summary>Layout1 with a viewport that shows model 20,20 at 1:2 on the sheet at 100,100 (40 x 30 units):
    /// model x -20..60 and y -10..50 show at sheet x 80..120 and y 85..115.</summary>
    public class ExportLayoutTests
    {
        private const string Sheet =
            "0 Database CurrentLayout=Layout1\n" +
            "2 BlockTableRecord Name=*Model_Space\n" +
            "3 BlockTableRecord Name=*Paper_Space\n" +
            "21 Line Owner=3 StartPoint=0,0,0 EndPoint=50,0,0\n";
        /// <summary>
        /// Sheet point = 100 + (model − 20) · 0.5 on each axis. For example, model 10,10 gives (100
        /// − 5, 100 − 5) = 95,95. A width of 40 at scale 0.5 covers 80 model units, which is how
        /// model x −20..60 fits sheet x 80..120.
        /// </summary>
        private const string Vp =
            "20 Viewport Owner=3 CenterPoint=100,100,0 Width=40 Height=30 ViewCenter=20,20 CustomScale=0.5 AnnotationScale=1:2\n";

        /// <summary>
        /// annoAllVisible defaults to 1. The annotative test passes 0 so that objects whose scale
        /// differs from the viewport's are hidden.
        /// </summary>
        private static Database Export(string drawing, int annoAllVisible = 1)
        {
            Host.Reset();
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("ANNOALLVISIBLE", annoAllVisible);
            Host.OpenDrawingText(drawing);
            Host.Load(typeof(Engine).Assembly);
            return Engine.Instance().ExportLayout(LayoutManager.Current.GetLayoutId("Layout1"));
        }

        /// <summary>
        /// Returns only the Line entities in model space, so other entity types in the result are
        /// not counted here.
        /// </summary>
        private static Line[] Lines(Database db)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                return ms.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Line>().ToArray();
            }
        }

        /// <summary>
        /// The order matters: the start point must match x1,y1 and the end point x2,y2.
        /// </summary>
        private static bool Has(Line[] lines, double x1, double y1, double x2, double y2) =>
            lines.Any(l => l.StartPoint.DistanceTo(new Point3d(x1, y1, 0)) < 1e-9 && l.EndPoint.DistanceTo(new Point3d(x2, y2, 0)) < 1e-9);

        [Fact]
        public void CommandSavesTheLayoutFlatWithTheViewportContentMovedScaledAndTrimmed()
        {
            Host.Reset();
            Host.OpenDrawingText(Sheet + Vp +
                "10 Line StartPoint=10,10,0 EndPoint=30,10,0\n" +
                "11 Line StartPoint=0,20,0 EndPoint=80,20,0\n" +
                "12 Line StartPoint=200,200,0 EndPoint=210,200,0\n");
            Host.Load(typeof(Engine).Assembly);
            string file = Path.Combine(Path.GetTempPath(), "p030_export-" + System.Guid.NewGuid().ToString("N") + ".txt");
            string output = Host.Run("EXPORTLAYOUT", file);
            Assert.Contains("Layout exported to", output);
            var saved = new Database(false, true);
            saved.ReadDwgFile(file, FileShare.Read, true, null);
            var lines = Lines(saved);
            Assert.Equal(3, lines.Length);
            Assert.True(Has(lines, 95, 95, 105, 95));   // inside: scaled by 0.5 and moved onto the sheet
            Assert.True(Has(lines, 90, 100, 120, 100)); // across the right edge: cut at sheet x 120
            Assert.True(Has(lines, 0, 0, 50, 0));       // the paper space line as it was
            // TileMode true means the saved drawing opens in model space, where the flattened
            // content was placed.
            Assert.True(saved.TileMode);
        }

        [Fact]
        public void AHiddenRectangularViewportStillTrimsItsContent()
        {
            // Visible=False still clips. The two lines are the cut model line and the paper space
            // line.
            var lines = Lines(Export(Sheet + Vp.Replace("Viewport ", "Viewport Visible=False ") + "11 Line StartPoint=0,20,0 EndPoint=80,20,0\n"));
            Assert.True(Has(lines, 90, 100, 120, 100));
            Assert.Equal(2, lines.Length);
        }

        [Fact]
        public void PolylineAcrossTheEdgeIsCutSegmentBySegmentAndOneWhollyOutsideLeftOut()
        {
            // The first polyline maps to 95,95 → 130,95 → 130,105 → 95,105. Cutting at x 120 drops
            // the right side at x 130, leaving two open pieces. The second maps to y 120 and x
            // 125, both beyond the sheet's 115 and 120 limits, so nothing of it remains.
            var db = Export(Sheet + Vp + "10 Polyline Vertices=10,10;80,10;80,30;10,30\n11 Polyline Vertices=-30,60;70,60;70,-30\n");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                var open = ms.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Polyline>().Where(p => !p.Closed)
                    .Select(p => string.Join(";", Enumerable.Range(0, p.NumberOfVertices).Select(i => p.GetPoint2dAt(i))));
                Assert.Equal(new[] { "(120,105);(95,105)", "(95,95);(120,95)" }, open.OrderBy(v => v));
            }
        }

        [Fact]
        public void LayoutWithoutViewportExportsOnlyItsPaperSpaceObjectsAndTellsTheEnd()
        {
            Database ended = null;
            // The handler keeps the database from the event arguments so it can be compared by
            // reference with the returned one. Because Engine.Instance() is reached again by other
            // tests, the handler is removed in finally.
            ExportLayoutEventHandler handler = (s, e) => ended = e.TargetDatabase;
            Engine.Instance().ExportLayoutEnded += handler;
            try
            {
                var db = Export(Sheet + "10 Line StartPoint=10,10,0 EndPoint=30,10,0\n");
                var lines = Lines(db);
                Assert.Single(lines);
                Assert.True(Has(lines, 0, 0, 50, 0));
                Assert.Same(db, ended);
            }
            finally
            {
                Engine.Instance().ExportLayoutEnded -= handler;
            }
        }

        [Fact]
        public void AnnotativeObjectsShowOnlyAtTheViewportScaleAndComeOutPlain()
        {
            // With ANNOALLVISIBLE 0, the 1:2 line matches the viewport's AnnotationScale and
            // appears at 95,95–105,95. The 1:1 line would have mapped to y 105 and is absent.
            var db = Export(Sheet + Vp +
                "10 Line StartPoint=10,10,0 EndPoint=30,10,0 Annotative=True ContextNames=1:2\n" +
                "11 Line StartPoint=10,30,0 EndPoint=30,30,0 Annotative=True ContextNames=1:1\n", 0);
            var lines = Lines(db);
            Assert.True(Has(lines, 95, 95, 105, 95));
            Assert.False(Has(lines, 95, 105, 105, 105));
            Assert.All(lines, l => Assert.NotEqual(AnnotativeStates.True, l.Annotative));
        }

        [Fact]
        public void CustomObjectsAreExportedAsTheGeometryTheyDrawWithTheAskedXData()
        {
            Host.Reset();
            Host.OpenDrawingText(Sheet + Vp + "10 DrawnThing Position=10,10,0\n");
            Host.Load(typeof(Engine).Assembly);
            // With AppendOriginalEntityHandle set, the drawn line carries XData of the application
            // name followed by the source handle 10. The 4-unit line shrinks to 2 units, running
            // from 95 to 97.
            var settings = new CustomObjectConversionSettings { AppendOriginalEntityHandle = true };
            var db = Engine.Instance().ExportLayout(LayoutManager.Current.GetLayoutId("Layout1"), settings);
            var line = Lines(db).Single(l => l.StartPoint.DistanceTo(new Point3d(95, 95, 0)) < 1e-9);
            Assert.True(line.EndPoint.DistanceTo(new Point3d(97, 95, 0)) < 1e-9);
            Assert.Equal(5, line.ColorIndex);
            Assert.Equal("ACEXPORTLAYOUT:10", string.Join(":", line.XData.AsArray().Select(v => v.Value)));
        }

        [Fact]
        public void BlockReferencesAreScaledAndOneAcrossTheEdgeIsExplodedAndCut()
        {
            // Block B holds a 10-unit line. The insert at 0,0 maps to 90..95 and stays a
            // BlockReference at 90,90 with scale 0.5. The insert at 55,30 would span sheet x
            // 117.5..122.5 at y 105, so it is exploded and cut to 117.5..120, leaving a single
            // insert.
            var db = Export(Sheet + Vp +
                "30 BlockTableRecord Name=B\n" +
                "31 Line Owner=30 StartPoint=0,0,0 EndPoint=10,0,0\n" +
                "40 BlockReference Position=0,0,0 BlockTableRecord=30\n" +
                "41 BlockReference Position=55,30,0 BlockTableRecord=30\n");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                var inserts = ms.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<BlockReference>().ToArray();
                var insert = Assert.Single(inserts);
                Assert.Equal(new Point3d(90, 90, 0), insert.Position);
                Assert.Equal(0.5, insert.ScaleFactors.X, 9);
            }
            Assert.True(Has(Lines(db), 117.5, 105, 120, 105));
        }
    }
}
