// Stand-in for the host CAD program's Layout: not the real host. Kept in the ACAD_LAYOUT dictionary.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Layout : PlotSettings
    {
        private string layoutName = "";
        private int tabOrder;
        private ObjectId blockTableRecordId;

        public string LayoutName { get => layoutName; set { AssertWriteEnabled(); layoutName = value ?? ""; } }
        public int TabOrder { get => tabOrder; set { AssertWriteEnabled(); tabOrder = value; } }
        public ObjectId BlockTableRecordId { get => blockTableRecordId; set { AssertWriteEnabled(); blockTableRecordId = value; } }
    }
}
