/*
 * Drives the multiline style commands through their dialogs. Each test resets the host, opens a
 * drawing text that holds two styles, loads the assembly with the style forms, and sets a
 * DialogHandler before running the command. The handler is called once for each form the command
 * shows, nested forms included, so the tests branch on the form type to script whole dialog
 * sequences. Assertions run after Host.Run returns, either on values the handler captured or on
 * the database read back in a fresh transaction. StyleNames and Style read the style dictionary
 * directly, so results do not depend on the dialogs' own lists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.AcMultiLineUi;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Tests.P019
{
    using Host = CadHost.Host;

    public class MultilineCommandsTests
    {
        /// <summary>
        /// Each line gives an object id, a type and properties, with Owner pointing at an earlier
        /// id. STANDARD and DOUBLEWALL sit in the multiline style dictionary. Each Elements value
        /// is a semicolon list of offset,color pairs, the same form the later Elements.ToString
        /// assertions compare against.
        /// </summary>
        const string Drawing = @"
2 DBDictionary Key=*NOD
3 DBDictionary Owner=2 Key=ACAD_MLINESTYLE
4 MlineStyle Owner=3 Key=STANDARD Name=STANDARD Elements=""0.5,256;-0.5,256""
5 MlineStyle Owner=3 Key=DOUBLEWALL Name=DOUBLEWALL Elements=""1,1;-1,1"" StartSquareCap=true";

        /// <summary>
        /// Searches child controls recursively and takes the first match, so a misspelt name throws
        /// IndexOutOfRangeException rather than returning null.
        /// </summary>
        static Control C(Form f, string name) => f.Controls.Find(name, true)[0];

        /// <summary>
        /// Resets host state left by earlier tests, then opens the two-style drawing and loads the
        /// form assembly, so every test starts from the same database.
        /// </summary>
        static void Start()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(MlineStyleForm).Assembly);
        }

        /// <summary>
        /// Takes the names from the stored style objects rather than from the dictionary keys, then
        /// sorts them, so the expected arrays do not depend on dictionary order.
        /// </summary>
        static string[] StyleNames()
        {
            using (var tr = Host.Database.TransactionManager.StartTransaction())
            {
                var dict = (DBDictionary)tr.GetObject(Host.Database.MLStyleDictionaryId, OpenMode.ForRead);
                return dict.Cast<DBDictionaryEntry>().Select(e => ((MlineStyle)tr.GetObject(e.Value, OpenMode.ForRead)).Name).OrderBy(n => n).ToArray();
            }
        }

        [Fact]
        public void MlstyleListsTheStylesInOrderPreviewsAndSetsCurrent()
        {
            Start();
            string[] items = null;
            string previewed = null;
            bool red = false;
            // While MLSTYLE shows its form, the handler records the list and the preview, selects
            // the second entry and clicks Set Current.
            Host.DialogHandler = f =>
            {
                var list = (ListBox)C(f, "stylesListBox_");
                items = list.Items.Cast<string>().ToArray();
                var preview = (MlineStylePreviewControl)C(f, "previewControl_");
                previewed = preview.PreviewStyle.Name;
                using (var bmp = new Bitmap(preview.Width, preview.Height))
                {
                    // Renders the preview control into the bitmap so GetPixel can read it. Colors
                    // are compared by ARGB value because Color equality also compares whether a
                    // color is a named one.
                    preview.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    for (int x = 0; x < bmp.Width && !red; x++)
                        for (int y = 0; y < bmp.Height && !red; y++)
                            red = bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                }
                // Index 1 is STANDARD in the sorted list, and the last assertion checks that it
                // became current. The preview was captured before this, while DOUBLEWALL was still
                // selected.
                list.SelectedIndex = 1;
                ((Button)C(f, "setCurrentButton_")).PerformClick();
                return true;
            };
            Host.Run("MLSTYLE");
            Assert.Equal(new[] { "DOUBLEWALL", "STANDARD" }, items);
            Assert.Equal("DOUBLEWALL", previewed);
            Assert.True(red, "the preview draws the red lines of DOUBLEWALL");
            // Reads the current style straight from the database, so the check covers what Set
            // Current stored and not the dialog's own state.
            Assert.Equal("STANDARD", ((MlineStyle)Host.Database.CmlstyleID.GetObject(OpenMode.ForRead)).Name);
        }

        /// <summary>
        /// Looks a style up by its dictionary key. The caller's transaction must stay open while
        /// the returned style is read.
        /// </summary>
        static MlineStyle Style(Transaction tr, string name) =>
            (MlineStyle)tr.GetObject(((DBDictionary)tr.GetObject(Host.Database.MLStyleDictionaryId, OpenMode.ForRead)).GetAt(name), OpenMode.ForRead);

        static void Click(Form f, string name) => ((Button)C(f, name)).PerformClick();

        [Fact]
        public void NewRefusesBadNamesThenModifyChangesTheNewStylesElement()
        {
            Start();
            int refusals = 0;
            Host.DialogHandler = f =>
            {
                // STANDARD is selected before New, so the new style starts as a copy of its
                // elements, which is why Wall2's first element below is 0.5,256.
                if (f is MlineStyleForm) { ((ListBox)C(f, "stylesListBox_")).SelectedItem = "STANDARD"; Click(f, "newButton_"); }
                else if (f is MlineStyleNewForm)
                    foreach (var name in new[] { "standard", "Bad;Name", "", "Wall2" })
                    {
                        // All four names are typed into the same naming form. The different-case
                        // "standard", "Bad;Name" and the empty string are each expected to be
                        // refused; the box each refusal raises falls to the last branch and is
                        // counted. "Wall2" is accepted and leads on to the modify form.
                        C(f, "nameTextBox_").Text = name;
                        Click(f, "continueButton_");
                    }
                else if (f is MlineStyleModifyForm)
                {
                    ((ListBox)C(f, "elementsListBox_")).SelectedIndex = 1;
                    ((NumericUpDown)C(f, "offsetUpDown_")).Value = -0.75m;
                    // The color is typed as text; 1 replaces the copied 256 on the second element,
                    // which gives the -0.75,1 pair asserted below.
                    C(f, "colorTextBox_").Text = "1";
                    ((CheckBox)C(f, "startRoundCapCheckBox_")).Checked = true;
                    Click(f, "okButton_");
                }
                else refusals++;
                return true;
            };
            Host.Run("MLSTYLE");
            // There is one refusal for each bad name, so a fourth would mean Wall2 had been
            // refused too.
            Assert.Equal(3, refusals);
            Assert.Equal(new[] { "DOUBLEWALL", "STANDARD", "Wall2" }, StyleNames());
            using (var tr = Host.Database.TransactionManager.StartTransaction())
            {
                var wall2 = Style(tr, "Wall2");
                // The first pair is STANDARD's copied element, and the second carries the offset
                // and color set in the modify form. The STANDARD check below shows that only the
                // copy was changed.
                Assert.Equal("0.5,256;-0.75,1", wall2.Elements.ToString());
                Assert.True(wall2.StartRoundCap);
                Assert.Equal("0.5,256;-0.5,256", Style(tr, "STANDARD").Elements.ToString());
            }
        }

        [Fact]
        public void LoadAddsTheChosenStylesOfTheMlnFileAndTheNextMlstyleStartsFromIt()
        {
            Start();
            // A unique temporary name keeps runs apart. The content is the group-code text of a
            // style library with two MLSTYLE entries, WALL6 followed by PIPE.
            string file = Path.Combine(Path.GetTempPath(), "p019-" + Guid.NewGuid().ToString("N") + ".mln");
            File.WriteAllText(file, "MLSTYLE\n  2\nWALL6\n 70\n16\n  3\nSix\n 71\n2\n 49\n3\n 62\n1\n  6\nBYLAYER\n 49\n-3\n 62\n5\n  6\nBYLAYER\n"
                + "  0\nMLSTYLE\n  2\nPIPE\n 70\n1025\n 62\n8\n 71\n1\n 49\n0\n 62\n2\n  6\nBYLAYER\n  0\n");
            string[] listed = null;
            Host.DialogHandler = f =>
            {
                if (f is MlineStyleForm) Click(f, "loadButton_");
                else if (f is MlineStyleLoadForm)
                {
                    var list = (ListView)C(f, "stylesListView_");
                    listed = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    // The list is empty only on the first run, where the file button opens the
                    // file dialog, and the chosen file fills the list before the loop selects
                    // every entry. On the second run the form already lists the file's styles, and
                    // listed is overwritten with that list for the last assertion.
                    if (listed.Length == 0) Click(f, "fileButton_");
                    foreach (ListViewItem item in list.Items) item.Selected = true;
                    Click(f, "okButton_");
                }
                else
                {
                    // Mono's file dialog: its second combo box is the file name
                    f.Controls.Cast<Control>().OfType<ComboBox>().ElementAt(1).Text = file;
                    // The Open button is matched by its caption text.
                    f.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                return true;
            };
            Host.Run("MLSTYLE");
            Assert.Equal(new[] { "DOUBLEWALL", "PIPE", "STANDARD", "WALL6" }, StyleNames());
            using (var tr = Host.Database.TransactionManager.StartTransaction())
            {
                var wall6 = Style(tr, "WALL6");
                var pipe = Style(tr, "PIPE");
                // A tuple compares several properties in one assertion, and a failure shows all of
                // them together.
                Assert.Equal(("Six", "3,1;-3,5", true), (wall6.Description, wall6.Elements.ToString(), wall6.StartSquareCap));
                Assert.Equal(("0,2", true, true, false, (short)8), (pipe.Elements.ToString(), pipe.Filled, pipe.EndRoundCap, pipe.StartSquareCap, pipe.FillColor.ColorIndex));
            }
            // A second run without resetting the host, with the same handler still installed,
            // checks that the load form now opens on the file used before.
            Host.Run("MLSTYLE");
            Assert.Equal(new[] { "WALL6", "PIPE" }, listed);
            File.Delete(file);
        }

        [Fact]
        public void MleditPassesTheChosenToolOnAndNothingWhenCancelled()
        {
            Start();
            // The tools list holds CommandCode values, so the item is selected by enum value
            // rather than by text; the command echoes the chosen tool's name.
            Host.DialogHandler = f => { ((ListBox)C(f, "toolsListBox_")).SelectedItem = Autodesk.AutoCAD.Internal.MlinesMgdServices.CommandCode.CornerJoint; ((Button)C(f, "okButton_")).PerformClick(); return true; };
            Assert.Contains("Multiline edit tool: CornerJoint", Host.Run("MLEDIT"));
            // The handler returns false without clicking OK, and the assertion expects MLEDIT then
            // to print no tool line.
            Host.DialogHandler = f => { ((ListBox)C(f, "toolsListBox_")).SelectedIndex = 0; return false; };
            Assert.DoesNotContain("Multiline edit tool", Host.Run("MLEDIT"));
        }
    }
}
