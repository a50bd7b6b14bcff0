using System;
using System.Drawing;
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
        const string Drawing = @"
2 DBDictionary Key=*NOD
3 DBDictionary Owner=2 Key=ACAD_MLINESTYLE
4 MlineStyle Owner=3 Key=STANDARD Name=STANDARD Elements=""0.5,256;-0.5,256""
5 MlineStyle Owner=3 Key=DOUBLEWALL Name=DOUBLEWALL Elements=""1,1;-1,1"" StartSquareCap=true";

        static Control C(Form f, string name) => f.Controls.Find(name, true)[0];

        static void Start()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(MlineStyleForm).Assembly);
        }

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
            Host.DialogHandler = f =>
            {
                var list = (ListBox)C(f, "stylesListBox_");
                items = list.Items.Cast<string>().ToArray();
                var preview = (MlineStylePreviewControl)C(f, "previewControl_");
                previewed = preview.PreviewStyle.Name;
                using (var bmp = new Bitmap(preview.Width, preview.Height))
                {
                    preview.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    for (int x = 0; x < bmp.Width && !red; x++)
                        for (int y = 0; y < bmp.Height && !red; y++)
                            red = bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                }
                list.SelectedIndex = 1;
                ((Button)C(f, "setCurrentButton_")).PerformClick();
                return true;
            };
            Host.Run("MLSTYLE");
            Assert.Equal(new[] { "DOUBLEWALL", "STANDARD" }, items);
            Assert.Equal("DOUBLEWALL", previewed);
            Assert.True(red, "the preview draws the red lines of DOUBLEWALL");
            Assert.Equal("STANDARD", ((MlineStyle)Host.Database.CmlstyleID.GetObject(OpenMode.ForRead)).Name);
        }

        [Fact]
        public void NewStyleNamesMustBeValidAndUnused()
        {
            Start();
            int refusals = 0;
            Host.DialogHandler = f =>
            {
                if (!(f is MlineStyleForm)) { refusals++; return true; }
                foreach (var name in new[] { "standard", "Bad;Name", "", "Wall2" })
                {
                    C(f, "newNameTextBox_").Text = name;
                    ((Button)C(f, "newButton_")).PerformClick();
                }
                return true;
            };
            Host.Run("MLSTYLE");
            Assert.Equal(3, refusals);
            Assert.Equal(new[] { "DOUBLEWALL", "STANDARD", "Wall2" }, StyleNames());
            using (var tr = Host.Database.TransactionManager.StartTransaction())
            {
                var dict = (DBDictionary)tr.GetObject(Host.Database.MLStyleDictionaryId, OpenMode.ForRead);
                var wall2 = (MlineStyle)tr.GetObject(dict.GetAt("Wall2"), OpenMode.ForRead);
                Assert.Equal("1,1;-1,1", wall2.Elements.ToString());
                Assert.True(wall2.StartSquareCap);
            }
        }

        [Fact]
        public void MleditPassesTheChosenToolOnAndNothingWhenCancelled()
        {
            Start();
            Host.DialogHandler = f => { ((ListBox)C(f, "toolsListBox_")).SelectedItem = Autodesk.AutoCAD.Internal.MlinesMgdServices.CommandCode.CornerJoint; ((Button)C(f, "okButton_")).PerformClick(); return true; };
            Assert.Contains("Multiline edit tool: CornerJoint", Host.Run("MLEDIT"));
            Host.DialogHandler = f => { ((ListBox)C(f, "toolsListBox_")).SelectedIndex = 0; return false; };
            Assert.DoesNotContain("Multiline edit tool", Host.Run("MLEDIT"));
        }
    }
}
