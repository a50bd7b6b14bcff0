// Stand-in for the host CAD program's XrefGraphNode: not the real host. The host drawing's node has no block.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class XrefGraphNode
    {
        internal XrefGraphNode(string name, ObjectId blockTableRecordId, XrefStatus status)
        {
            Name = name;
            BlockTableRecordId = blockTableRecordId;
            XrefStatus = status;
        }

        public string Name { get; }
        public ObjectId BlockTableRecordId { get; }
        public XrefStatus XrefStatus { get; }
    }
}
