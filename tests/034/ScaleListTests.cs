/*
 * Drives the scale list editor commands against a drawing holding three annotation scales. Each
 * test sets a DialogHandler that presses buttons on the list form and answers the Add or Edit
 * dialog through Entry. It then runs SCALELISTEDIT or DEFAULTSCALELIST and reads the drawing's
 * ACDB_ANNOTATIONSCALES collection back with DrawingScales. The line at handle 40 references 1:50,
 * which keeps that scale from being deleted and lets the edit test confirm that a renamed scale
 * keeps its references. The last test calls the static IsExistingScale and IsReferencedScale
 * checks directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ScaleList;
using CadHost;
using Xunit;

namespace Tests.P034
{
    /// <summary>SCALELISTEDIT at the host stand-in's prompt on a drawing with scales 1:1, 1:2, 1:50; a line uses
    /// 1:50. The dialogs are driven through Host.DialogHandler.</summary>
    public class ScaleListTests
    {
        private const string Drawing =
            "1 LayerTableRecord Name=0\n" +
            "5 DBDictionary Key=*NOD\n" +
            "30 DBDictionary Owner=5 Key=ACAD_SCALELIST\n" +
            "31 AnnotationScale Owner=30 Key=A0 Name=1:1 PaperUnits=1 DrawingUnits=1\n" +
            "32 AnnotationScale Owner=30 Key=A1 Name=1:2 PaperUnits=1 DrawingUnits=2\n" +
            "33 AnnotationScale Owner=30 Key=A2 Name=1:50 PaperUnits=1 DrawingUnits=50\n" +
            "40 Line Layer=0 StartPoint=0,0,0 EndPoint=10,0,0 AnnotationScales=33\n";

        private static void Open()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(ScaleListForm).Assembly);
        }

        /// <summary>
        /// Find searches child controls recursively; Single fails if the name is missing or appears
        /// more than once.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static void Select(Form form, string item)
        {
            var list = Find<ListBox>(form, "ScaleListBox");
            // Clearing first leaves exactly the named item selected. A name not in the list gives
            // IndexOf -1, and setting SelectedIndex to -1 leaves nothing selected.
            list.ClearSelected();
            list.SelectedIndex = list.Items.IndexOf(item);
        }

        private static List<string> DrawingScales()
        {
            var names = new List<string>();
            // Each scale becomes "name=paper/drawing" in collection order, so the asserted arrays
            // check both the ratios and the order written back.
            foreach (AnnotationScale s in Host.Database.ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES"))
                names.Add(s.Name + "=" + s.PaperUnits + "/" + s.DrawingUnits);
            return names;
        }

        /// <summary>Answers the Add/Edit dialog with name and ratio, pressing OK (a refused entry leaves it open,
        /// then Cancel closes it).</summary>
        private static bool Entry(Form form, string name, string num, string denom)
        {
            Find<TextBox>(form, "NameBox").Text = name;
            Find<TextBox>(form, "PaperUnits").Text = num;
            Find<TextBox>(form, "DrawingUnits").Text = denom;
            Find<Button>(form, "OK").PerformClick();
            return false;
        }

        [Fact]
        public void AddingAScaleAndMovingItUpThenOkWritesTheListInThatOrder()
        {
            Open();
            Host.DialogHandler = form =>
            {
                if (form is ScaleListAdd) return Entry(form, "1:5", "1", "5");
                // The list opens with the drawing's scales in their stored order.
                Assert.Equal(new[] { "1:1", "1:2", "1:50" }, Find<ListBox>(form, "ScaleListBox").Items.Cast<string>());
                // The new scale is inserted after the selected 1:2. Up then moves the
                // still-selected 1:5 above it, giving the asserted order 1:1, 1:5, 1:2, 1:50.
                Select(form, "1:2");
                Find<Button>(form, "Add").PerformClick();
                Find<Button>(form, "Up").PerformClick();
                Find<Button>(form, "OK").PerformClick();
                return true;
            };
            Host.Run("SCALELISTEDIT");
            Assert.Equal(new[] { "1:1=1/1", "1:5=1/5", "1:2=1/2", "1:50=1/50" }, DrawingScales());
        }

        [Fact]
        public void AScaleAddedWithNothingSelectedGoesToTheEnd()
        {
            Open();
            Host.DialogHandler = form =>
            {
                if (form is ScaleListAdd) return Entry(form, "1:5", "1", "5");
                Find<ListBox>(form, "ScaleListBox").ClearSelected();   // as a Ctrl+click on the selected row
                Find<Button>(form, "Add").PerformClick();
                Find<Button>(form, "OK").PerformClick();
                return true;
            };
            Host.Run("SCALELISTEDIT");
            // With nothing selected, the new scale is appended after 1:50 instead of being
            // inserted.
            Assert.Equal(new[] { "1:1=1/1", "1:2=1/2", "1:50=1/50", "1:5=1/5" }, DrawingScales());
        }

        [Fact]
        public void AnExistingNameIsRefusedAndAUsedScaleCannotBeDeleted()
        {
            Open();
            bool deleteEnabled = true;
            Host.DialogHandler = form =>
            {
                // The name 1:2 is already taken, so the dialog refuses it and its message reaches
                // the command output; nothing is added.
                if (form is ScaleListAdd) { Entry(form, "1:2", "1", "7"); return false; }
                Select(form, "1:50");
                // Delete is disabled while 1:50, the scale the line uses, is selected, so the
                // click that follows removes nothing.
                deleteEnabled = Find<Button>(form, "Delete").Enabled;
                Find<Button>(form, "Delete").PerformClick();
                Find<Button>(form, "Add").PerformClick();
                Select(form, "1:2");
                // 1:2 has no references and is deleted, so OK writes a list without it.
                Find<Button>(form, "Delete").PerformClick();
                Find<Button>(form, "OK").PerformClick();
                return true;
            };
            var output = Host.Run("SCALELISTEDIT");
            Assert.Contains("The scale name \"1:2\" already exists.", output);
            Assert.False(deleteEnabled);
            Assert.Equal(new[] { "1:1=1/1", "1:50=1/50" }, DrawingScales());
        }

        [Fact]
        public void EditRenamesInPlaceKeepingTheObjectAndCancelWritesNothing()
        {
            Open();
            Host.DialogHandler = form =>
            {
                if (form is ScaleListEdit) return Entry(form, "Fifty", "2", "100");
                Select(form, "1:50");
                Find<Button>(form, "EditButton").PerformClick();
                // Once the edit dialog has closed, the unchanged 1:2 still counts as existing.
                // Setting editIndex to 1, the position of 1:2, makes IsExistingScale skip that
                // entry, so an entry can be checked without matching itself.
                Assert.True(ScaleListForm.IsExistingScale("1:2", 1, 2));
                ScaleListForm.editIndex = 1;
                Assert.False(ScaleListForm.IsExistingScale("1:2", 1, 2));
                // Fifty is already last, so Down leaves the order unchanged.
                Find<Button>(form, "Down").PerformClick();
                Find<Button>(form, "OK").PerformClick();
                return true;
            };
            Host.Run("SCALELISTEDIT");
            Assert.Equal(new[] { "1:1=1/1", "1:2=1/2", "Fifty=2/100" }, DrawingScales());
            // The line, at hexadecimal handle 40, passes the context check against the scale now
            // named Fifty, so editing kept the scale object the line refers to.
            var line = Host.Database.GetObjectId(false, new Handle(0x40), 0).GetObject(OpenMode.ForRead);
            var fifty = Host.Database.ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES").GetContext("Fifty");
            Assert.True(line.HasContext(fifty));

            // Deleting 1:2 without pressing OK leaves the drawing with all three scales.
            Host.DialogHandler = form =>
            {
                Select(form, "1:2");
                Find<Button>(form, "Delete").PerformClick();
                return false;
            };
            Host.Run("SCALELISTEDIT");
            Assert.Equal(3, DrawingScales().Count);
        }

        [Fact]
        public void DefaultScaleListKeepsAnAddedScaleForItsNextOpeningAndLeavesTheDrawing()
        {
            Open();
            string[] reopened = null;
            Host.DialogHandler = form =>
            {
                if (form is ScaleListAdd) return Entry(form, "1:7", "1", "7");
                Find<Button>(form, "Add").PerformClick();
                Find<Button>(form, "OK").PerformClick();
                return true;
            };
            // DEFAULTSCALELIST edits a list kept outside the drawing: the second run sees the
            // added 1:7, while the drawing keeps the three scales it was opened with.
            Host.Run("DEFAULTSCALELIST");
            Host.DialogHandler = form =>
            {
                reopened = Find<ListBox>(form, "ScaleListBox").Items.Cast<string>().ToArray();
                Select(form, "1:7");   // deleted again: the other tests see the built-in lists
                Find<Button>(form, "Delete").PerformClick();
                Find<Button>(form, "OK").PerformClick();
                return true;
            };
            Host.Run("DEFAULTSCALELIST");
            Assert.Contains("1:7", reopened);
            Assert.Equal(new[] { "1:1=1/1", "1:2=1/2", "1:50=1/50" }, DrawingScales());
        }

        [Fact]
        public void InDefaultListsASharedNameCountsAsReferencedOnlyWithAnotherRatio()
        {
            Open();
            using (var form = new ScaleListForm(true, 1))
            {
                Assert.True(ScaleListForm.IsReferencedScale("1:1", 1, 1));
                Assert.False(ScaleListForm.IsReferencedScale("1:2", 1, 2));
                // The check compares paper and drawing units as given. 0.25/12 reduces to the same
                // ratio as 1/48, yet only 1 and 48 match; 1:3 is not in any list.
                Assert.False(ScaleListForm.IsExistingScale("1/4\" = 1'-0\"", 0.25, 12));
                Assert.True(ScaleListForm.IsExistingScale("1/4\" = 1'-0\"", 1, 48));
                Assert.False(ScaleListForm.IsExistingScale("1:3", 1, 3));
            }
        }
    }
}
