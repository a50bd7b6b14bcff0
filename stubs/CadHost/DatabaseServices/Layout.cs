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

        /// <summary>The viewports of the layout, the paper space viewport (Number 1) first.</summary>
        public ObjectIdCollection GetViewports()
        {
            var list = new System.Collections.Generic.List<Viewport>();
            if (database?.Lookup(blockTableRecordId.Handle.Value) is BlockTableRecord block)
                foreach (ObjectId id in block)
                    if (database.Lookup(id.Handle.Value) is Viewport vp) list.Add(vp);
            list.Sort((a, b) => a.Number.CompareTo(b.Number));
            var ids = new ObjectIdCollection();
            foreach (var vp in list) ids.Add(vp.ObjectId);
            return ids;
        }
    }
}
