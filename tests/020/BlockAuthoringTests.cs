/*
 * Drives the block authoring commands BLOOKUPTABLE, BTABLE, BLOCKPROPERTIESTABLE and BESETTINGS
 * through the CadHost test host, against a drawing written as text. Each test resets the host and
 * loads the drawing, often a variant made with string Replace. It then loads the Commands assembly
 * and may enter the block editor. Dialogs are handled in one of two ways: through
 * Host.DialogHandler, which receives each shown form and returns true where the edits are expected
 * to be kept and false where they are not, or through typed lines passed to Host.Run. Results are
 * read back from the database by handle.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.AuthoringEnvironment;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.DatabaseServices;
using Xunit;

namespace Tests.P020
{
    using Host = CadHost.Host;

    public class BlockAuthoringTests
    {
        // As examples/020_lookup.txt: a block's evaluation graph with a parameter, a lookup parameter, a lookup
        // action, a block properties table, and the entities that show the action and the table.
        const string Drawing = @"
20 EvalGraph
21 BlockParameter Owner=20 NodeId=1 Name=Distance1 Properties=Distance:1:1
22 BlockLookupParameter Owner=20 NodeId=2 Name=Lookup1 Properties=Lookup:5:0
23 BlockLookupAction Owner=20 NodeId=3 Name=Lookup1 Columns=""1,Distance,1,1,0,0,;2,Lookup,5,0,1,0,Custom"" Cells=5|Small|10|Large
24 BlockPropertiesTable Owner=20 NodeId=4 Name=""Block Table1"" ColumnList=25/Distance RowList=5;10
25 BlockParameter Owner=20 NodeId=5 Name=Distance2 Properties=Distance:1:1:5/10/15
26 BlockParameter Owner=20 NodeId=6 Name=Angle1 Kind=Rotation Properties=Angle:1:2
30 BlockLookupActionEntity Element=23
31 BlockParameterEntity Element=24
32 Line StartPoint=0,0,0 EndPoint=10,0,0";

        /// <summary>
        /// Order matters: the host is reset before the drawing text is opened, and the commands
        /// assembly is loaded before any command runs.
        /// </summary>
        static void Start(bool inBlockEditor, string drawing = Drawing)
        {
            Host.Reset();
            Host.OpenDrawingText(drawing);
            Host.Load(typeof(Commands).Assembly);
            if (inBlockEditor) Host.Run("BLOCKEDITOR", "1");
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match. A missing name throws
        /// IndexOutOfRangeException rather than returning null.
        /// </summary>
        static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        /// <summary>
        /// Handle strings are hexadecimal, as in the drawing text: "23" becomes 0x23, the lookup
        /// action. Each read opens its own transaction.
        /// </summary>
        static T Get<T>(string handle) where T : DBObject
        {
            using (var tr = Host.Database.TransactionManager.StartTransaction())
                return (T)tr.GetObject(Host.Database.GetObjectId(false, new Handle(Convert.ToInt64(handle, 16)), 0), OpenMode.ForRead);
        }

        [Fact]
        public void BlookupTableOutsideTheBlockEditorSaysItCannotRun()
        {
            Start(false);
            bool shown = false;
            // The assignment's value, true, is also the handler's return value; the assertion only
            // checks that no form arrived.
            Host.DialogHandler = f => shown = true;
            var output = Host.Run("BLOOKUPTABLE", "30");
            Assert.Contains("only allowed in the block editor", output);
            Assert.False(shown);
        }

        [Fact]
        public void BlookupTablePromptsAgainForAnotherObject()
        {
            Start(true);
            Form shown = null;
            Host.DialogHandler = f => { shown = f; return false; };
            // Handle 32 is the Line. It is refused with a message, the prompt comes back, and the
            // second answer, 30, reaches the lookup action entity.
            var output = Host.Run("BLOOKUPTABLE", "32", "30");
            Assert.Contains("not a lookup action", output);
            Assert.Equal("LookupDialog", shown.GetType().Name);
        }

        [Fact]
        public void BlookupTableTakesTheLookupActionFromThePickfirstSet()
        {
            Start(true);
            Form shown = null;
            Host.DialogHandler = f => { shown = f; return false; };
            var id = Host.Database.GetObjectId(false, new Handle(0x30), 0);
            // Pre-selecting the entity with handle 0x30 lets the command skip its selection
            // prompt.
            Host.Document.Editor.SetImpliedSelection(new[] { id });
            var output = Host.Run("BLOOKUPTABLE");
            Assert.DoesNotContain("Select a lookup action", output);
            Assert.Equal("LookupDialog", shown.GetType().Name);
        }

        [Fact]
        public void LookupDialogLoadsTheTableParsesRangesRefusesBadOnesAndOkSaves()
        {
            Start(true);
            string[] loaded = null, afterBad = null;
            Host.DialogHandler = f =>
            {
                var input = Find<DataGrid>(f, "InputGrid");
                var output = Find<DataGrid>(f, "OutputGrid");
                // The grid cells are read in row order, input then output, matching the stored
                // Cells "5|Small|10|Large".
                loaded = new[] { input[0, 0], output[0, 0], input[1, 0], output[1, 0] }.Select(o => o.ToString()).ToArray();
                input[0, 0] = "<10";
                // Spaces inside a range are dropped on entry: the assertion below expects "[2,5]".
                input[1, 0] = "[ 2 , 5 ]";
                input[1, 0] = "[5,2]";     // lower end after the upper: refused
                input[0, 0] = "<<3";       // no range: refused
                // The refused edits leave the cells with their last accepted values, "<10" and
                // "[2,5]".
                afterBad = new[] { input[0, 0], input[1, 0] }.Select(o => o.ToString()).ToArray();
                Find<Button>(f, "OkBtn").PerformClick();
                return true;
            };
            Host.Run("BLOOKUPTABLE", "30");
            Assert.Equal(new[] { "5", "Small", "10", "Large" }, loaded);
            Assert.Equal(new[] { "<10", "[2,5]" }, afterBad);
            var action = Get<BlockLookupAction>("23");
            // Cells stores each row as input|output pairs, joined with '|', so the edited ranges
            // replace 5 and 10.
            Assert.Equal("<10|Small|[2,5]|Large", action.Cells);
            Assert.EndsWith(",Custom", action.Columns);
            // OK also writes the dialog's rectangle under the profile's Dialogs key. Only its
            // presence is checked, not its value.
            var key = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(@"Software\CadHost\R1\Product\Profiles\<<Unnamed Profile>>\Dialogs\LookupDialog");
            Assert.NotEqual("", key.GetValue("DialogRectangle", ""));
        }

        [Fact]
        public void AuditReportsAnEmptyInputCellAndCancelKeepsTheTable()
        {
            Start(true);
            string message = null;
            Host.DialogHandler = f =>
            {
                if (f.GetType().Name != "LookupDialog") { message = f.Text; return true; }
                // Setting an output cell on row 2 makes a new row whose input cell is empty. The
                // audit then shows a second form, and its Text is captured above.
                Find<DataGrid>(f, "OutputGrid")[2, 0] = "Medium";   // a new row with no input value
                Find<Button>(f, "AuditBtn").PerformClick();
                return false;
            };
            var output = Host.Run("BLOOKUPTABLE", "30");
            Assert.NotNull(message);
            Assert.Contains("An input cell is empty.", output);
            // The handler returned false, so the stored cells are unchanged.
            Assert.Equal("5|Small|10|Large", Get<BlockLookupAction>("23").Cells);
        }

        [Fact]
        public void OkKeepsTheStoredReadOnlyChoiceOfAnInvertibleColumn()
        {
            Start(true);
            // With no handler set, the typed line "click OkBtn" presses OK in the dialog.
            Host.Run("BLOOKUPTABLE", "30", "click OkBtn");
            // The last column's stored "1,0" flags before Custom survive a plain OK.
            Assert.EndsWith(",1,0,Custom", Get<BlockLookupAction>("23").Columns);
        }

        [Fact]
        public void AuditReportsAnInputValueOutOfItsIntegerRangeAndSelectsIt()
        {
            // The first column's two fields change from 1,1 to 3,0, and the second row's input
            // becomes 40000. The audit refuses that cell and makes row 1 the current cell.
            Start(true, Drawing.Replace("1,Distance,1,1,", "1,Distance,3,0,").Replace("|10|", "|40000|"));
            DataGridCell cell = default;
            Host.DialogHandler = f =>
            {
                if (f.GetType().Name != "LookupDialog") return true;
                Find<Button>(f, "AuditBtn").PerformClick();
                cell = Find<DataGrid>(f, "InputGrid").CurrentCell;
                return false;
            };
            Assert.Contains("An input cell holds a value or range that cannot be read.", Host.Run("BLOOKUPTABLE", "30"));
            Assert.Equal(1, cell.RowNumber);
        }

        [Fact]
        public void BtableShowsTheBlockPropertiesTableAndOkKeepsTheEdits()
        {
            Start(true);
            string[] cells = null;
            Host.DialogHandler = f =>
            {
                var grid = Find<DataGridView>(f, "mMainGrid");
                cells = new[] { grid.Columns[0].HeaderText, grid[0, 0].Value.ToString(), grid[0, 1].Value.ToString() };
                Find<CheckBox>(f, "mMustMatch").Checked = false;
                return true;
            };
            Host.Run("BTABLE", "31");
            // The header is the parameter name (node 5 is Distance2), and the RowList values 5 and
            // 10 are shown with four decimals.
            Assert.Equal(new[] { "Distance2", "5.0000", "10.0000" }, cells);
            Assert.False(Get<BlockPropertiesTable>("24").MustMatch);

            Host.DialogHandler = f => { Find<CheckBox>(f, "mMustMatch").Checked = true; return false; };
            Host.Run("BTABLE", "31");
            // The second run checks the box but returns false, so MustMatch stays false from the
            // first run.
            Assert.False(Get<BlockPropertiesTable>("24").MustMatch);
        }

        /// <summary>A typed value reaches the table whether the cell is set directly or through its edit (Mono's grid
        /// raises no CellParsing); the column's parameter has no value set.</summary>
        [Fact]
        public void BtableStoresTypedValuesSetDirectlyOrThroughAnEdit()
        {
            // The column now points at Distance1, which has no value list, so any typed number can
            // be stored.
            Start(true, Drawing.Replace("ColumnList=25/", "ColumnList=21/"));
            Host.DialogHandler = f =>
            {
                var grid = Find<DataGridView>(f, "mMainGrid");
                grid[0, 0].Value = "450";
                grid.CurrentCell = grid[0, 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "20";
                grid.EndEdit();
                return true;
            };
            Host.Run("BTABLE", "31");
            // The direct set gives 450 in row 0, and the edit control gives 20 in row 1.
            Assert.Equal("450;20", Get<BlockPropertiesTable>("24").RowList);
        }

        /// <summary>Outside the block editor a block reference's table is a picker: the reference's row is preselected,
        /// and OK gives the reference the chosen row's values.</summary>
        [Fact]
        public void BlockPropertiesTablePreselectsTheReferencesRowAndAppliesTheChosenOne()
        {
            // The evaluation graph is moved into the extension dictionary of a block named Bolt
            // under ACAD_ENHANCEDBLOCK. A reference 50 with Distance2=10 is added, so row 10.0000
            // is the one preselected.
            Start(false, Drawing.Replace("20 EvalGraph", "40 BlockTableRecord Name=Bolt\n41 DBDictionary Owner=40\n20 EvalGraph Owner=41 Key=ACAD_ENHANCEDBLOCK")
                + "\n50 BlockReference BlockTableRecord=40 DynamicProperties=\"Distance2=10;Other=x\"");
            // OK alone keeps the preselected row (with none selected OK is disabled and the dialog would take LIST)
            Assert.Contains("DynamicProperties=Distance2=10;Other=x", Host.Run("BLOCKPROPERTIESTABLE", "50", "click mOkBtn", "LIST 50"));
            // The typed line selects the row showing 5.0000. OK then sets Distance2 to 5 and
            // leaves the other property alone.
            Host.Run("BLOCKPROPERTIESTABLE", "50", "mMainGrid=5.0000", "click mOkBtn");
            Assert.Equal("Distance2=5;Other=x", Get<BlockReference>("50").DynamicProperties);
            Assert.Contains("not a block reference with a block properties table", Host.Run("BLOCKPROPERTIESTABLE", "32"));
        }

        [Fact]
        public void AddPropertiesOffersOnlyUnusedParametersAndAnAngleColumnStoresRadians()
        {
            Start(true);
            string[][] offered = null;
            string shownAngle = null;
            Host.DialogHandler = f =>
            {
                if (f.GetType().Name == "AddParameterDialog")
                {
                    var list = Find<ListView>(f, "ParameterList");
                    // Each offered item is recorded as the texts of its subitems.
                    offered = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                    list.Items[0].Selected = true;
                    return true;
                }
                Find<Button>(f, "AddPropertyBtn").PerformClick();
                var input = Find<DataGrid>(f, "InputGrid");
                // A 90 typed into the angle column is shown as 90 but stored in radians: 90° gives
                // π/2 = 1.5707963267948966, and 45° in "[0,45)" gives 0.78539816339744828.
                input[0, 1] = "90";
                input[1, 1] = "[0,45)";
                shownAngle = input[0, 1].ToString();
                Find<Button>(f, "OkBtn").PerformClick();
                return true;
            };
            Host.Run("BLOOKUPTABLE", "30");
            // Only Angle1 is offered, with its kind shown as Angle.
            Assert.Equal(new[] { new[] { "Angle", "Angle1" } }, offered);
            Assert.Equal("90", shownAngle);
            var action = Get<BlockLookupAction>("23");
            Assert.Contains("6,Angle,1,2,0", action.Columns);
            // Each row now holds three cells, the Distance input, the new angle input, then the
            // output: 5|π/2|Small and 10|[0,π/4)|Large. The half-open bracket is kept.
            Assert.Equal("5|1.5707963267948966|Small|10|[0,0.78539816339744828)|Large", action.Cells);
        }

        [Fact]
        public void NewParameterAddsAUserParameterColumnAndCancelDropsIt()
        {
            Start(true);
            string[] headers = null;
            Host.DialogHandler = f =>
            {
                if (f.GetType().Name == "NewParameterDialog")
                {
                    // A new user parameter is proposed with the name user1.
                    Assert.Equal("user1", Find<TextBox>(f, "textBox1").Text);
                    return true;
                }
                var strip = Find<ToolStrip>(f, "toolStrip1");
                // Tool strip buttons are items, not controls, so they are found through Items
                // instead of Find.
                strip.Items.Cast<ToolStripItem>().First(i => i.Name == "mNewPropBtn").PerformClick();
                headers = Find<DataGridView>(f, "mMainGrid").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                return false;
            };
            Host.Run("BTABLE", "31");
            Assert.Equal(new[] { "Distance2", "user1" }, headers);
            Assert.Equal(1, Get<BlockPropertiesTable>("24").Columns.Count);
            // Cancelling drops the new column from both the table and the written drawing text.
            Assert.DoesNotContain("user1", CadHost.DrawingText.Write(Host.Database));
        }

        // Typed lines at the prompt: a cell edit, a tool strip button, the task dialogs' buttons.
        [Fact]
        public void TypedLinesDeleteADuplicateRowAndSaveATableWithErrorsOnlyWhenTold()
        {
            Start(true);
            // The typed lines first refuse x, then make a second row equal to 5, audit the table
            // and answer its task dialog with "Delete the row". Only 5 is left when OK saves.
            var output = Host.Run("BTABLE", "31", "mMainGrid=10.0000:x", "mMainGrid=10.0000:5", "click mAuditBtn", "Delete the row", "click mOkBtn");
            Assert.Contains("mAuditBtn \"Audit\"", output);
            Assert.Contains("The value x is refused", output);
            Assert.Equal("5", Get<BlockPropertiesTable>("24").RowList);

            Start(true);
            output = Host.Run("BTABLE", "31", "mMainGrid=10.0000:5", "click mOkBtn", "", "click mOkBtn", "3101");
            Assert.Contains("Button id <2>", output);
            // Here the duplicate is kept: the first OK does not save, and the lines that follow
            // answer the task dialogs until the table is saved with both 5s.
            Assert.Equal("5;5", Get<BlockPropertiesTable>("24").RowList);
        }

        [Fact]
        public void ARangeTypedIntoALookupCellIsSaved()
        {
            Start(true);
            var output = Host.Run("BLOOKUPTABLE", "30", "InputGrid=10:[150,250]", "click OkBtn");
            // The typed cell edit echoes the input grid's rows as they were before the range was
            // entered.
            Assert.Contains("InputGrid LookupGrid rows: 5 | 10", output);
            Assert.Equal("5|Small|[150,250]|Large", Get<BlockLookupAction>("23").Cells);
        }

        /// <summary>A row whose contents were cleared (which accepts it) and then deleted stays in the table as a
        /// Deleted row; moving, sorting and inserting rows and fitting a column to its cells must pass over it. The
        /// right-click that places the menus is set by hand.</summary>
        [Fact]
        public void RowsMoveSortInsertAndFitAfterAClearedRowIsDeleted()
        {
            const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Each call rebuilds the drawing with a third row, 15|Huge, so the four actions all
            // start from the same table.
            string Run(string action)
            {
                Start(true, Drawing.Replace("Cells=5|Small|10|Large", "Cells=5|Small|10|Large|15|Huge"));
                Host.DialogHandler = f =>
                {
                    var input = Find<DataGrid>(f, "InputGrid");
                    // These private fields hold the row and column a right-click would have
                    // recorded, so the context menus act on row or column 0.
                    void Set(string field, int value) => input.GetType().GetField(field, Private).SetValue(input, value);
                    void Click(string menuItem) => ((MenuItem)input.GetType().GetField(menuItem, Private).GetValue(input)).PerformClick();
                    input.Select(0);
                    Click("mMenuItemClearCellContents");
                    // Clearing row 0 (input 5) accepts it, and deleting it then leaves a Deleted
                    // row in the table that the actions below must skip.
                    Click("mMenuItemDeleteRow");
                    input.UnSelect(0);
                    if (action == "move") { input.Select(0); Click("mMenuItemMoveRowDown"); }
                    if (action == "insert") { Set("mnContextMenuRow", 0); Click("mMenuItemInsertRow"); }
                    Set("mnContextMenuColumn", 0);
                    var header = (MenuItem[])input.GetType().GetField("mColumnHeaderMenuItems", Private).GetValue(input);
                    if (action == "sort") { header[0].PerformClick(); header[0].PerformClick(); }   // ascending, then descending
                    if (action == "fit") header[3].PerformClick();   // Maximize cells
                    Find<Button>(f, "OkBtn").PerformClick();
                    return true;
                };
                Host.Run("BLOOKUPTABLE", "30");
                return Get<BlockLookupAction>("23").Cells;
            }
            // With 5 gone, 10 and 15 remain. Moving row 0 down and sorting descending both give 15
            // first, while inserting at row 0 and fitting a column keep the order 10, 15.
            Assert.Equal("15|Huge|10|Large", Run("move"));
            Assert.Equal("15|Huge|10|Large", Run("sort"));
            Assert.Equal("10|Large|15|Huge", Run("insert"));
            Assert.Equal("10|Large|15|Huge", Run("fit"));
        }

        [Fact]
        public void BesettingsEndsInAWindowThatIsNotShown()
        {
            Start(false);
            // The command's output reports WPF instead of showing a window.
            Assert.Contains("WPF", Host.Run("BESETTINGS"));
        }
    }
}
