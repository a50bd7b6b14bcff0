/*
 * Drives INTERFERE and -INTERFERE through the Host's prompt and checks the report text, the
 * interference solids and the dialogs. The constructor resets the Host, opens a drawing with two
 * visual styles, the current layer Walls and three box solids, and loads the command assembly.
 * xUnit builds a new instance for each test, so every test starts from that drawing. The answers
 * given to Host.Run feed the prompts in order, and the dialog tests set Host.DialogHandler to
 * press controls on the shown form.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interfere;
using Xunit;

namespace Tests.P032
{
    using Host = CadHost.Host;

    public class InterfereTests
    {
        // Layer Walls is current; boxes 10 and 11 overlap in 5..10, box 12 stands apart.
        const string Drawing = "1 DBDictionary Key=*NOD\n2 DBDictionary Owner=1 Key=ACAD_VISUALSTYLE\n" +
            "3 DBVisualStyle Owner=2 Key=2dWireframe\n4 DBVisualStyle Owner=2 Key=Realistic\n" +
            "5 LayerTableRecord Name=Walls\n0 Database Clayer=5\n" +
            "10 Solid3d MinPoint=0,0,0 MaxPoint=10,10,10\n11 Solid3d MinPoint=5,5,5 MaxPoint=15,15,15\n" +
            "12 Solid3d MinPoint=30,0,0 MaxPoint=40,10,10\n";

        public InterfereTests()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(Commands).Assembly);
        }

        /// <summary>
        /// Erased solids are left out, so an interference solid that has been removed no longer
        /// counts.
        /// </summary>
        static Solid3d[] Solids() => Host.Database.AllObjects().OfType<Solid3d>().Where(s => !s.IsErased).ToArray();
        /// <summary>
        /// Searches the whole control tree of the form by name and requires exactly one match.
        /// </summary>
        static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        [Fact]
        public void DashInterfereReportsOnePairAndCreatesItsSolidOnTheCurrentLayer()
        {
            // Selects three objects, gives an empty second selection so the first set is compared
            // within itself, then answers Y to create the interference solid.
            var output = Host.Run("-INTERFERE", "10 11 12", "", "Y");
            Assert.Contains("3 objects compared against each other.", output);
            Assert.Contains("Interfering pairs found: 1", output);
            // Handles above 0x12 are new, so this is the created solid. Its box is the overlap of
            // 0..10 and 5..15.
            var created = Solids().Single(s => s.Handle.Value > 0x12);
            Assert.Equal("(5,5,5)", created.MinPoint.ToString());
            Assert.Equal("(10,10,10)", created.MaxPoint.ToString());
            Assert.Equal("Walls", created.Layer);
            Assert.Equal(1, created.Color.ColorIndex);
        }

        [Fact]
        public void TwoSetsWithoutOverlapReportNoneAndCreateNothing()
        {
            // Box 10 spans X 0..10 and box 12 spans X 30..40, so the pair does not overlap and
            // nothing is created.
            var output = Host.Run("-INTERFERE", "10", "12");
            Assert.Contains("1 object compared against 1 object.", output);
            Assert.Contains("Objects do not interfere.", output);
            Assert.Equal(3, Solids().Length);
        }

        [Fact]
        public void EmptyFirstSelectionOrCancelledSecondEndsTheCommand()
        {
            // Three runs. The first ends at its empty selection. The second compares 10 with 11
            // and takes the default at the create prompt. The third runs out of answers at the
            // second selection, so only the second run prints a comparison line.
            var output = Host.Run("-INTERFERE", "", "-INTERFERE", "10 11", "", "", "-INTERFERE", "10 11");
            Assert.Equal(1, output.Split('\n').Count(l => l.Contains("compared")));
            Assert.Equal(3, Solids().Length);   // the create prompt defaults to No
        }

        [Fact]
        public void NestedBoxIsCheckedWhereItsInsertPutsIt()
        {
            Host.OpenDrawingText(Drawing + "20 BlockTableRecord Name=Box\n21 Solid3d Owner=20 MinPoint=0,0,0 MaxPoint=2,2,2\n" +
                "22 BlockReference BlockTableRecord=20 Position=100,100,100\n23 Solid3d MinPoint=101,101,101 MaxPoint=103,103,103\n");
            // N picks nested objects. Block reference 22 puts the block's 0..2 box at 100..102,
            // which overlaps box 23 (101..103) in 101..102.
            var output = Host.Run("-INTERFERE", "N", "22", "", "10 23", "Y");
            Assert.Contains("Interfering pairs found: 1", output);
            Assert.Contains(Solids(), s => s.MinPoint.ToString() == "(101,101,101)" && s.MaxPoint.ToString() == "(102,102,102)");
        }

        [Fact]
        public void MeshInTheSetIsConvertedToASolidAndChecked()
        {
            // The default answer, and the current preference (SMOOTHMESHCONVERT).
            foreach (string answer in new[] { "", "Preference" })
            {
                Host.OpenDrawingText(Drawing + "13 SubDMesh MinPoint=8,8,8 MaxPoint=20,20,20\n");
                // The mesh spans 8..20 and box 10 spans 0..10, so once the mesh is converted they
                // overlap in 8..10. The answer goes to the conversion prompt.
                var output = Host.Run("-INTERFERE", "10 13", answer, "", "Y");
                Assert.Contains("Interfering pairs found: 1", output);
                Assert.True(Host.Database.AllObjects().OfType<SubDMesh>().Single().IsErased);
                Assert.Contains(Solids(), s => s.MinPoint.ToString() == "(8,8,8)" && s.MaxPoint.ToString() == "(10,10,10)");
            }
        }

        [Fact]
        public void InterfereDialogStepsToThePairAndErasesTheSolidOnClose()
        {
            string results = null, index = null;
            Autodesk.AutoCAD.DatabaseServices.ViewTableRecord view = null;
            int solidsWhileShown = 0;
            Host.DialogHandler = f =>
            {
                // Counted while the dialog is shown: the three boxes plus the interference solid.
                solidsWhileShown = Solids().Length;
                results = Find<Label>(f, "labelResultsCount").Text;
                Find<Button>(f, "btNext").PerformClick();
                index = Find<Label>(f, "labelCurrentIndex").Text;
                view = Host.Document.Editor.GetCurrentView();
                Find<Button>(f, "btClose").PerformClick();
                return true;
            };
            Host.Run("INTERFERE", "10 11 12", "");
            Assert.Equal("1", results);
            Assert.Equal("Interference 1 of 1", index);
            Assert.Equal(4, solidsWhileShown);
            // The overlap 5..10 has its centre at 7.5 and a width of 5, so the view is zoomed to
            // the pair.
            Assert.Equal(7.5, view.CenterPoint.X);
            Assert.Equal(5, view.Width);
            // Closing the dialog erased the interference solid, which leaves the three boxes.
            Assert.Equal(3, Solids().Length);
        }

        [Fact]
        public void SettingsWriteTheDrawingsColourAndVisualStyle()
        {
            string[] styles = null;
            Host.DialogHandler = f =>
            {
                // Sets colour index 3 and picks Realistic. OK then writes both values to the
                // database.
                var picker = Find<Autodesk.AutoCAD.Internal.Forms.TrueColorPicker>(f, "interfereColorPicker");
                picker.SetCurrentByColor(Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 3));
                var combo = Find<ComboBox>(f, "comboBoxObjectsVisualStyle");
                styles = combo.Items.Cast<string>().ToArray();
                combo.SelectedItem = "Realistic";
                Find<Button>(f, "buttonOK").PerformClick();
                return true;
            };
            Host.Run("-INTERFERE", "S", "10 11", "", "Y");
            // Of the drawing's two visual styles, only Realistic is offered.
            Assert.Equal(new[] { "Realistic" }, styles);
            Assert.Equal(3, Host.Database.Interferecolor.ColorIndex);
            // Handle 4 is the Realistic style record in the drawing.
            Assert.Equal(4, Host.Database.Interfereobjvs.Handle.Value);
            Assert.Contains(Solids(), s => s.Color.ColorIndex == 3);
        }
    }
}
