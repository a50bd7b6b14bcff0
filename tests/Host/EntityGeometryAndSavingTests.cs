/*
 * Loads drawings in the host's text form, runs commands from the LayerTools, ExportLayout,
 * Interfere and RecoverAll assemblies on them, and checks the resulting entity positions, sizes
 * and saved settings. The constructor makes a fresh temporary directory and resets the shared
 * session, and Dispose clears DialogHandler and deletes the directory. Layers and Sheet are shared
 * drawing text, and All lists the entities of one type in a given space.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace Tests.HostStart
{
    using Host = CadHost.Host;

    /// <summary>The stand-in's entities moved, boxed and saved, through the parts' commands that showed each fault.</summary>
    public class EntityGeometryAndSavingTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
        public EntityGeometryAndSavingTests() { Directory.CreateDirectory(dir); Host.Reset(); }
        /// <summary>
        /// Delete errors are swallowed so a file still held open cannot fail the test.
        /// </summary>
        public void Dispose() { Host.DialogHandler = null; try { Directory.Delete(dir, true); } catch { } }

        const string Layers = "2 LayerTableRecord Name=Walls\n3 LayerTableRecord Name=Doors\n11 Line Layer=Walls StartPoint=0,5,0 EndPoint=10,5,0\n";
        // Layout1's viewport shows model 20,20 at 1:2 on the sheet at 100,100.
        const string Sheet = "30 BlockTableRecord Name=*Paper_Space\n31 Viewport Owner=30 Number=1 CenterPoint=150,100,0\n" +
            "32 Viewport Owner=30 CenterPoint=100,100,0 Width=40 Height=30 ViewCenter=20,20 CustomScale=0.5\n";

        /// <summary>
        /// Opens the space record and each member id for read without a transaction, keeping those
        /// of type T.
        /// </summary>
        static T[] All<T>(ObjectId space) where T : Entity =>
            ((BlockTableRecord)space.GetObject(OpenMode.ForRead)).Cast<ObjectId>().Select(id => id.GetObject(OpenMode.ForRead)).OfType<T>().ToArray();

        [Fact]
        public void CopytolayerAndChspaceMoveCirclesAndArcsWithTheLines()
        {
            Host.OpenDrawingText(Layers + Sheet + "13 Circle Layer=Walls Center=24,0,0 Radius=4\n14 Arc Layer=Walls Center=30,0,0 Radius=2 EndAngle=1\n");
            Host.Load(typeof(Autodesk.AutoCAD.LayerTools.CoreCommands).Assembly);
            // The copies on Doors are displaced by 5,-2: the circle centre 24,0 becomes 29,-2 and
            // the arc centre 30,0 becomes 35,-2.
            Host.Run("-COPYTOLAYER", "11 13 14", "Doors", "Displacement", "5,-2");
            var model = All<Curve>(Host.Database.CurrentSpaceId);
            Assert.Contains(model, c => c is Circle k && k.Layer == "Doors" && k.Center == new Point3d(29, -2, 0));
            Assert.Contains(model, c => c is Arc a && a.Layer == "Doors" && a.Center == new Point3d(35, -2, 0));
            // CHSPACE moves the originals 13 and 14 into paper space through the scaled viewport:
            // 24,0 maps to 100+(24-20)*0.5, 100+(0-20)*0.5 = 102,90, radius 4 halves to 2, and
            // 30,0 maps to 105,90.
            Host.Run("TILEMODE", "0", "CVPORT", "2", "CHSPACE", "13 14", "");
            var sheet = Host.Database.GetObjectId(false, new Handle(0x30), 0);
            var circle = All<Circle>(sheet).Single();
            Assert.Equal(new Point3d(102, 90, 0), circle.Center);
            Assert.Equal(2, circle.Radius);
            Assert.Equal(new Point3d(105, 90, 0), All<Arc>(sheet).Single().Center);
        }

        [Fact]
        public void ExportlayoutLeavesOutTextAndCircleOutsideEveryViewportAndMovesThoseInside()
        {
            Host.OpenDrawingText("0 Database CurrentLayout=Layout1\n" + Sheet + "13 Circle Center=20,20,0 Radius=4\n14 DBText Position=10,0,0 Height=2 TextString=Hall\n" +
                "15 Circle Center=300,300,0 Radius=4\n16 DBText Position=-100,0,0 Height=2 TextString=Far\n");
            Host.Load(typeof(Autodesk.AutoCAD.ExportLayout.Engine).Assembly);
            // Through viewport 32, 20,20 maps to 100,100 with radius 2 and the text at 10,0 to
            // 95,90, inside its 80 to 120 by 85 to 115 area; 300,300 and -100,0 map to 240,240 and
            // 40,90, outside it, so Single finds one of each.
            Host.Run("EXPORTLAYOUT", Path.Combine(dir, "flat.txt"));
            Host.OpenDrawing(Path.Combine(dir, "flat.txt"));
            var circle = All<Circle>(Host.Database.CurrentSpaceId).Single();
            Assert.Equal(new Point3d(100, 100, 0), circle.Center);
            Assert.Equal(2, circle.Radius);
            Assert.Equal(new Point3d(95, 90, 0), All<DBText>(Host.Database.CurrentSpaceId).Single().Position);
        }

        [Fact]
        public void ViewportFreezeAndInterferenceColourSurviveSaveasAndReopeningWithNoScaleAdded()
        {
            Host.OpenDrawingText("1 DBDictionary Key=*NOD\n4 DBDictionary Owner=1 Key=ACAD_VISUALSTYLE\n5 DBVisualStyle Owner=4 Key=Realistic\n" + Layers + Sheet);
            Host.Load(typeof(Autodesk.AutoCAD.LayerTools.CoreCommands).Assembly);
            Host.Load(typeof(Autodesk.AutoCAD.Interfere.Commands).Assembly);
            // The handler picks colour index 3 and the Realistic style, handle 5, and clicks OK.
            Host.DialogHandler = f =>
            {
                ((Autodesk.AutoCAD.Internal.Forms.TrueColorPicker)f.Controls.Find("interfereColorPicker", true)[0])
                    .SetCurrentByColor(Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 3));
                ((System.Windows.Forms.ComboBox)f.Controls.Find("comboBoxObjectsVisualStyle", true)[0]).SelectedItem = "Realistic";
                ((System.Windows.Forms.Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
                return true;
            };
            string file = Path.Combine(dir, "saved.txt");
            Host.Run("-INTERFERE", "S", "", "TILEMODE", "0", "CVPORT", "2", "LAYFRZ", "11", "", "SAVEAS", file);
            Assert.DoesNotContain("AnnotationScale Name", File.ReadAllText(file));
            Host.OpenDrawing(file);
            Assert.Equal(3, Host.Database.Interferecolor.ColorIndex);
            Assert.Equal(5, Host.Database.Interfereobjvs.Handle.Value);
            var viewport = (Viewport)Host.Database.GetObjectId(false, new Handle(0x32), 0).GetObject(OpenMode.ForRead);
            Assert.True(viewport.IsLayerFrozenInViewport(Host.Database.GetObjectId(false, new Handle(2), 0)));
        }

        [Fact]
        public void RecoverallRecoversANestedXref()
        {
            File.WriteAllText(Path.Combine(dir, "top.txt"), "20 BlockTableRecord Name=MID IsFromExternalReference=true PathName=mid.txt\n");
            File.WriteAllText(Path.Combine(dir, "mid.txt"), "20 BlockTableRecord Name=DETAIL IsFromExternalReference=true PathName=sub/detail.txt\n");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "detail.txt"), "10 Line StartPoint=0,0,0 EndPoint=5,5,0\n");
            Host.Load(typeof(Autodesk.AutoCAD.RecoverAll.Commands).Assembly);
            Host.DialogHandler = f => true;
            // The handler accepts every dialog; detail.txt, two references below top.txt, is
            // reached through the relative PathName sub/detail.txt.
            Host.Run("RECOVERALL", "Continue", Path.Combine(dir, "top.txt"));
            Assert.True(File.Exists(Path.Combine(dir, "sub", "detail.adt")));
        }
    }
}
