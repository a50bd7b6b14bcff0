/*
 * Exercises CadDrawing over an in-memory Inventor drawing. Each test gets a fresh server and a
 * drawing with sheets A and B, reaches sheets and views through get_Sheet and get_View, and checks
 * both the wrapper's values and the Inventor objects it changed. The constructor sets units to
 * millimetres and registers the drawing with the server before adding sheets. Raw sheet, view and
 * table coordinates are a tenth of the millimetre values the wrapper reports and accepts. Only the
 * resource test creates the temporary directory, and that test also deletes it.
 */
using System;
using System.IO;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime;
using Inventor;
using Xunit;

namespace Tests.P012
{
    public class DrawingTests
    {
        private readonly InventorServerObject server = new InventorServerObject();
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own directory
        /// name and shares no files with the others.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p012-" + Guid.NewGuid().ToString("N"));
        private readonly DrawingDocument drawing = new DrawingDocument();
        /// <summary>
        /// Kept because most tests place views and tables directly on sheet B and then read their
        /// raw positions back.
        /// </summary>
        private readonly Sheet sheetB;

        public DrawingTests()
        {
            drawing.FullFileName = Path.Combine(dir, "main.idw");
            drawing.UnitsOfMeasure.LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
            server.Documents.Add(drawing);
            // Sheet A is added first, and the first test expects it to be the active sheet.
            drawing.Sheets.Add("A", 29.7, 21.0);
            sheetB = drawing.Sheets.Add("B", 42.0, 29.7);
        }

        /// <summary>
        /// Puts a raw view on sheet B in raw units. The tests treat Position as the view's centre,
        /// so w and h extend half on each side of x and y.
        /// </summary>
        private DrawingView AddView(string name, double x, double y, double w, double h)
        {
            var view = new DrawingView { Name = name, Position = new Point2d(x, y), Width = w, Height = h };
            sheetB.DrawingViews.Add(view);
            return view;
        }

        [Fact]
        public void SheetByNameIsCachedAndAMissingOneGivesTheLocalizedError()
        {
            ICadDrawing thisDrawing = new CadDrawing(drawing, server);
            ICadDrawingSheet b = thisDrawing.get_Sheet("B");
            Assert.Equal("B", b.Name);
            // A second lookup by the same name returns the same wrapper object, so the sheet
            // wrapper is cached per name.
            Assert.Same(b, thisDrawing.get_Sheet("B"));
            Assert.Equal("A", thisDrawing.ActiveSheet.Name);
            var e = Assert.Throws<ArgumentException>(() => thisDrawing.get_Sheet("C"));
            Assert.Equal("ThisDrawing.Sheet: the sheet C is not found in the drawing.", e.Message);

            // Wrapping a part document doesn't fail at construction; the error appears only when a
            // sheet is first asked for.
            var notDrawing = new CadDrawing(new PartDocument { DisplayName = "Bracket" }, server);
            e = Assert.Throws<ArgumentException>(() => notDrawing.ActiveSheet);
            Assert.Equal("ThisDrawing: document 'Bracket' is not a drawing.", e.Message);
        }

        [Fact]
        public void ChangeSizeMovesTheBoxesOnTheRightAndTopEdges()
        {
            // Sheet B is 42 by 29.7 raw. The parts list spans x 32 to 42, touching the right edge,
            // and its Y of 29.7 equals the sheet top. The hole table touches only the top, and the
            // revision table touches neither.
            var partsList = new PartsList { Position = new Point2d(32.0, 29.7), Width = 10.0, Height = 5.0 };
            var holeTable = new HoleTable { Position = new Point2d(1.0, 29.7), Width = 10.0, Height = 5.0 };
            var revTable = new RevisionTable { Position = new Point2d(1.0, 10.0), Width = 10.0, Height = 5.0 };
            sheetB.PartsLists.Add(partsList);
            sheetB.HoleTables.Add(holeTable);
            sheetB.RevisionTables.Add(revTable);
            ICadDrawingSheet b = new CadDrawing(drawing, server).get_Sheet("B");

            // Height becomes 594 mm (59.4 raw) and width 841 mm (84.1 raw). The parts list shifts
            // by 84.1 - 42 = 42.1, giving X 74.1, and boxes at the old top move to Y 59.4.
            b.ChangeSize(594, 841, true);
            Assert.Equal(594.0, b.Height, 6);
            Assert.Equal(841.0, b.Width, 6);
            Assert.Equal(PageOrientationTypeEnum.kLandscapePageOrientation, sheetB.Orientation);
            Assert.Equal(74.1, partsList.Position.X, 6);    // right and top: both
            Assert.Equal(59.4, partsList.Position.Y, 6);
            Assert.Equal(1.0, holeTable.Position.X, 6);     // top only
            Assert.Equal(59.4, holeTable.Position.Y, 6);
            Assert.Equal(10.0, revTable.Position.Y, 6);     // neither

            // Size names are matched without regard to case. With false, the parts list keeps X
            // 74.1 although the width drops to 420 mm.
            b.ChangeSize("a3", false);
            Assert.Equal("A3", b.Size);
            Assert.Equal(420.0, b.Width, 6);
            Assert.Equal(74.1, partsList.Position.X, 6);
            // A leading part of a size name is enough; it resolves to the full listed name.
            b.ChangeSize("12 x", true);
            Assert.Equal("12 x 18 (inches)", b.Size);
            var e = Assert.Throws<ArgumentException>(() => b.ChangeSize("A5", true));
            Assert.Equal("Sheet.ChangeSize: the sheet size 'A5' is not valid.", e.Message);
        }

        [Fact]
        public void ViewCentreSpacingCornerAndScale()
        {
            // Raw sizes 8 by 6 and 4 by 4 become views 80 by 60 mm and 40 by 40 mm.
            DrawingView v1 = AddView("VIEW1", 10, 10, 8, 6);
            DrawingView v2 = AddView("VIEW2", 30, 12, 4, 4);
            ICadDrawingSheet b = new CadDrawing(drawing, server).get_Sheet("B");
            ICadDrawingView view1 = b.get_View("VIEW1");
            Assert.Same(view1, b.get_View("VIEW1"));
            // View names are case sensitive, unlike size names.
            Assert.Equal("Sheet.View: the view view1 is not found on the sheet. Treat all text parameters as case sensitive.",
                Assert.Throws<ArgumentException>(() => b.get_View("view1")).Message);

            // Centres 200 mm apart, widths 80 and 40 mm: a gap of 140 mm.
            ICadDrawingView view2 = b.get_View("VIEW2");
            // The gap is measured edge to edge along X, not centre to centre.
            Assert.Equal(140.0, view2.get_SpacingBetween(view1), 6);
            // For a 10 raw gap beside view 1's right edge at 14, view 2's left edge goes to 24, so
            // its centre X is 26. The centres differ by (20, 2), so moving 4 in X moves 0.4 in Y,
            // from 12 to 11.6.
            view2.set_SpacingBetween("VIEW1", 100);
            Assert.Equal(100.0, view2.get_SpacingBetween("VIEW1"), 6);
            Assert.Equal(26.0, v2.Position.X, 6);
            Assert.Equal(11.6, v2.Position.Y, 6);  // moved along the line joining the centres

            // SetCenter takes millimetres: 200 becomes raw 20, and Center reads back in
            // millimetres.
            view1.SetCenter(200, 150);
            Assert.Equal(20.0, v1.Center.X, 6);
            Assert.Equal("200, 150", view1.Center.ToString());
            // An inset of 20 mm (2 raw) from the top right corner, plus half of view 1's raw size
            // (4 and 3), gives centre 36, 24.7.
            view1.SetSpacingToCorner(20, 20, SheetCorner.kCornerTopRight);
            Assert.Equal(42.0 - 2.0 - 4.0, v1.Center.X, 6);
            Assert.Equal(29.7 - 2.0 - 3.0, v1.Center.Y, 6);
            // For -10 the expected X is the one a 10 mm inset gives, 37.
            view1.SetSpacingToCorner(-10, 10);   // nearest corner: still the top right
            Assert.Equal(42.0 - 1.0 - 4.0, v1.Center.X, 6);

            // Doubling the scale doubles the reported width from 80 to 160 mm.
            view1.Scale = 2.0;
            Assert.Equal(160.0, view1.Width, 6);
            // Once the raw view takes its scale from its base, setting ScaleString through the
            // wrapper is refused.
            v2.ScaleFromBase = true;
            Assert.Throws<ArgumentException>(() => view2.ScaleString = "1:2");
        }

        [Fact]
        public void SheetOfTheOtherSpaceIsActivatedBeforeItChanges()
        {
            // Sheet B is put in the other space, and the test expects ChangeSize to make it the
            // drawing's active sheet.
            sheetB.IsModelSpaceSheet = true;
            ICadDrawingSheet b = new CadDrawing(drawing, server).get_Sheet("B");
            b.ChangeSize(300, 400, false);
            Assert.Same(sheetB, drawing.ActiveSheet);
        }

        [Fact]
        public void TitleBlockAndBorderComeFromTheResourceDrawing()
        {
            // The resource drawing must exist on disk beside main.idw for the wrapper to find it
            // by file name.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "resources.idw"), "resources");
            var resources = new DrawingDocument { FullFileName = Path.Combine(dir, "resources.idw") };
            server.Documents.Add(resources);
            // The two prompts are added in the order id 2 then id 1, so box order and id order
            // differ.
            var remoteTitle = new TitleBlockDefinition(resources, "Company");
            remoteTitle.Sketch.TextBoxes.AddFitted("<Prompt ReadOnlyUniqueID='2'>Checker</Prompt>");
            remoteTitle.Sketch.TextBoxes.AddFitted("<Prompt ReadOnlyUniqueID='1'>Author</Prompt>");
            resources.TitleBlockDefinitions.Add(remoteTitle);
            resources.BorderDefinitions.Add(new BorderDefinition(resources, "Zones"));
            var local = new TitleBlockDefinition(drawing, "Old");
            drawing.TitleBlockDefinitions.Add(local);
            // Sheet B starts with a local block at location 1, which the replacement must keep.
            sheetB.AddTitleBlock(local, (TitleBlockLocationEnum)1, new string[0]);

            // With KeepExtraResources false, a local definition that no sheet uses any more is
            // removed after the swap.
            var thisDrawing = new CadDrawing(drawing, server) { ResourceFileName = "resources.idw", KeepExtraResources = false };
            ICadDrawingSheet b = thisDrawing.get_Sheet("B");
            // Prompt values follow the block name.
            b.SetTitleBlock("Company", "Ann", "Bob");
            Assert.Equal("Company", b.TitleBlock);
            Assert.Equal((TitleBlockLocationEnum)1, sheetB.TitleBlock.Location);
            Assert.DoesNotContain(local, drawing.TitleBlockDefinitions);   // no longer used: deleted
            // The resource drawing's reference count is back to 0 after the copy.
            Assert.Equal(0, resources.ReferenceCount);                 // opened and released

            // Prompt ids are filled in id order: id 1 gets Zoe and id 2 gets Max. Boxes run id 2
            // then id 1, so the texts read Max then Zoe.
            b.SetTitleBlock("Company", "Zoe", "Max");  // same block: prompts in order of their ids
            TextBoxes boxes = sheetB.TitleBlock.Definition.Sketch.TextBoxes;
            var texts = new System.Collections.Generic.List<string>();
            foreach (TextBox box in boxes)
                texts.Add(sheetB.TitleBlock.GetResultText(box));
            Assert.Equal(new[] { "Max", "Zoe" }, texts);

            // Borders are copied from the same resource drawing as title blocks.
            b.Border = "Zones";
            Assert.Equal("Zones", b.Border);
            Assert.Equal("The border Missing is not found in the file resources.idw.",
                Assert.Throws<ArgumentException>(() => b.Border = "Missing").Message);
            // The file name is looked up again on each change, so changing it afterwards makes the
            // next title block change fail.
            thisDrawing.ResourceFileName = "nowhere.idw";
            Assert.Equal("TitleBlock: the drawing resource file nowhere.idw is not found.",
                Assert.Throws<ArgumentException>(() => b.TitleBlock = "Other").Message);
            Directory.Delete(dir, true);
        }
    }
}
