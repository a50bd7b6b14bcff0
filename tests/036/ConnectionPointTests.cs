/*
 * Drives the AUTODESKCONNECTIONPOINT editor on a drawing with two connector block references
 * carrying XData and a plain line. Each test loads the drawing and command assembly through Open
 * and picks an object by handle at the prompt. It then either lets a DialogHandler read and change
 * the editor's grid and buttons, or feeds typed input lines. Properties reads a block's stored
 * properties through ConnectionPointReferenceUtil, so the tests can see what OK, Cancel or a
 * read-only cell left on it. The last test reads the size and end-type pick lists directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Interop.ConnectionPoint;
using CadHost;
using Xunit;

namespace Tests.P036
{
    /// <summary>AUTODESKCONNECTIONPOINT at the host stand-in's prompt: connector inserts 20 (metric, 50 mm) and 21
    /// (imperial, 2") of the block ACPCONNECTOR, a line 30. The editor is driven through Host.DialogHandler.</summary>
    public class ConnectionPointTests
    {
        /// <summary>
        /// XData shared by both connectors, written as code:value pairs separated by |. The name
        /// and value entries after the first alternate, so DWG Handle is stored as 30 and Domain as
        /// Piping.
        /// </summary>
        private const string Data = "1001:ACPCONNECTIONPOINT|1000:GUID|1000:6f1c2a4e-0d3b-4c55-9a0e-2b7f1d9c8e31|1000:DWG Handle|1000:30|1000:Domain|1000:Piping";

        private const string Drawing =
            "1 LayerTableRecord Name=0\n" +
            "10 BlockTableRecord Name=ACPCONNECTOR\n" +
            "11 Line Owner=10 StartPoint=0,0,0 EndPoint=1,0,0\n" +
            "20 BlockReference BlockTableRecord=10 Position=0,0,0 XData=\"" + Data + "|1000:Pipe Units|1000:Metric|1000:Pipe Size|1000:50|1000:End Type|1000:FL\"\n" +
            "21 BlockReference BlockTableRecord=10 Position=5,0,0 XData=\"" + Data + "|1000:Pipe Units|1000:Imperial|1000:Pipe Size|1000:2\"\n" +
            "30 Line StartPoint=0,0,0 EndPoint=10,0,0\n";

        /// <summary>
        /// Extra drawing lines are appended after the shared ones, so a test can add objects that
        /// own or refer to the handles above.
        /// </summary>
        private static void Open(string more = "")
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing + more);
            Host.Load(typeof(ConnectorUtils).Assembly);
        }

        /// <summary>
        /// Drawing handles are written in hexadecimal, so the object written as 20 is passed here
        /// as 0x20.
        /// </summary>
        private static Dictionary<string, string> Properties(long handle) =>
            new ConnectionPointReferenceUtil((BlockReference)Host.Database.GetObjectId(false, new Handle(handle), 0).GetObject(OpenMode.ForRead)).GetProperties();

        /// <summary>
        /// The row is matched on its first cell's text; Single fails if no row, or more than one,
        /// has that name.
        /// </summary>
        private static DataGridViewRow Row(Form form, string name) =>
            ((DataGridView)form.Controls.Find("_myDataGridView", true).Single()).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name);

        [Fact]
        public void EditingTheSizeAndPressingOkStoresItOnTheBlock()
        {
            Open();
            List<BindingObject> sizes = null;
            string[] rows = null;
            Host.DialogHandler = form =>
            {
                var grid = (DataGridView)form.Controls.Find("_myDataGridView", true).Single();
                // The grid's new-row placeholder is skipped, so rows holds only the property pairs
                // shown for the connector.
                rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
                var size = (DataGridViewComboBoxCell)Row(form, "Pipe Size").Cells[1];
                // The combo box cell's DataSource is kept so the test can check the display text
                // paired with the value member set next.
                sizes = (List<BindingObject>)size.DataSource;
                size.Value = "65";
                ((Button)form.Controls.Find("buttonOK", true).Single()).PerformClick();
                return true;
            };
            Host.Run("AUTODESKCONNECTIONPOINT", "20");
            // Only four properties are shown. DWG Handle is not among them, yet it still reads 30
            // after OK, so saving keeps entries the grid did not display.
            Assert.Equal(new[] { "Domain=Piping", "Pipe Units=Metric", "Pipe Size=50", "End Type=FL" }, rows);
            Assert.Equal("65 mm", sizes.Single(s => s.ValueMember == "65").DisplayMember);
            Assert.Equal("65", Properties(0x20)["Pipe Size"]);
            Assert.Equal("30", Properties(0x20)["DWG Handle"]);
        }

        [Fact]
        public void AnImperialConnectorGetsTheImperialSizesAndCancelKeepsTheData()
        {
            Open();
            List<BindingObject> sizes = null;
            Host.DialogHandler = form =>
            {
                var size = (DataGridViewComboBoxCell)Row(form, "Pipe Size").Cells[1];
                sizes = (List<BindingObject>)size.DataSource;
                // Connector 21's Imperial units give inch sizes whose display text ends in a quote
                // mark. The size set here is not stored because OK is never pressed, so the block
                // keeps 2.
                size.Value = "4";
                return false;
            };
            Host.Run("AUTODESKCONNECTIONPOINT", "21");
            Assert.Contains(sizes, s => s.ValueMember == "1/2" && s.DisplayMember == "1/2 \"");
            Assert.Equal("2", Properties(0x21)["Pipe Size"]);
        }

        /// <summary>Typed lines; 41 is a connector inside the external reference XR, inserted as 50.</summary>
        [Theory]
        [InlineData(0x20, 0x20, "65")]
        [InlineData(0x50, 0x41, "50")]
        public void ATypedSizeIsStoredUnlessTheConnectorIsInAnXref(long picked, long connector, string size)
        {
            // Handle 40 is an external reference block holding connector 41, and 50 inserts that
            // block into the drawing.
            Open("40 BlockTableRecord Name=XR IsFromExternalReference=true PathName=xr.txt\n" +
                "41 BlockReference Owner=40 BlockTableRecord=10 XData=\"" + Data + "|1000:Pipe Size|1000:50\"\n50 BlockReference BlockTableRecord=40\n");
            // Input lines in order: the picked handle in hexadecimal, a grid edit setting the Pipe
            // Size row to 65, then a click on buttonOK.
            var output = Host.Run("AUTODESKCONNECTIONPOINT", picked.ToString("X"), "_myDataGridView=Pipe Size:65", "click buttonOK");
            // Picking 50 reaches the connector inside the external reference, whose cell is
            // read-only. The output then carries the message and 41 keeps 50, while picking 20
            // stores 65.
            Assert.Equal(size == "50", output.Contains("The cell is read-only"));
            Assert.Equal(size, Properties(connector)["Pipe Size"]);
        }

        [Fact]
        public void AdvancedShowsAndHidesTheIdentificationRow()
        {
            Open();
            var heights = new List<int>();
            Host.DialogHandler = form =>
            {
                var advanced = (Button)form.Controls.Find("AdvancedBtn", true).Single();
                var panel = form.Controls.Find("panel2", true).Single();
                heights.Add(panel.Height);
                advanced.PerformClick();
                // PerformLayout applies the layout change before the panel height is read a second
                // time.
                form.PerformLayout();
                heights.Add(panel.Height);
                advanced.PerformClick();
                // After the second click, the result is read from row 3 of LayerOut, whose height
                // returns to 0, rather than from the panel.
                heights.Add((int)((TableLayoutPanel)form.Controls.Find("LayerOut", true).Single()).RowStyles[3].Height);
                return false;
            };
            Host.Run("AUTODESKCONNECTIONPOINT", "20");
            Assert.Equal(0, heights[0]);
            Assert.True(heights[1] > 50);
            Assert.Equal(0, heights[2]);
        }

        [Fact]
        public void PickingALineOpensNoEditor()
        {
            Open();
            bool shown = false;
            Host.DialogHandler = form => shown = true;
            Host.Run("AUTODESKCONNECTIONPOINT", "30");
            Assert.False(shown);
            Assert.False(ConnectorUtils.EditConnector("Select: "));
        }

        [Fact]
        public void PickListsComeFromTheXmlFile()
        {
            // Each LoadNominalSizes call also sets SubFix to the unit suffix of the list it
            // loaded, so SubFix is read right after each call: a quote mark for feet and mm for
            // millimeters.
            var imperial = ConnectorUtils.LoadNominalSizes(Unit.Feet);
            Assert.Equal("\"", ConnectorUtils.SubFix);
            Assert.Equal("1 1/4", imperial[3].ValueMember);
            var metric = ConnectorUtils.LoadNominalSizes(Unit.Millimeters);
            Assert.Equal("mm", ConnectorUtils.SubFix);
            Assert.Equal("15 mm", metric[0].DisplayMember);
            Assert.Equal(13, metric.Count);
            var ends = ConnectorUtils.LoadEndTypes();
            Assert.Equal("FL", ends[1].ValueMember);
            Assert.Equal("Flanged", ends[1].DisplayMember);
        }
    }
}
