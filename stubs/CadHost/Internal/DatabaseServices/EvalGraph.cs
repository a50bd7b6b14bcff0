// Stand-in for the host CAD program's block evaluation graph: not the real host. Its nodes are the
// objects of the drawing that it owns (Owner=<graph handle> in the drawing text), each with a NodeId.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class EvalGraph : DBObject
    {
        private IEnumerable<DBObject> Nodes()
        {
            foreach (var obj in Database.AllObjects())
                if (!obj.IsErased && obj.OwnerId == ObjectId && NodeIdOf(obj) != 0)
                    yield return obj;
        }

        internal static uint NodeIdOf(DBObject obj)
            => obj is BlockParameter p ? p.NodeId : obj is BlockLookupAction a ? a.NodeId : 0;

        /// <summary>The node ids (uint) of the graph.</summary>
        public System.Array GetAllNodes()
        {
            var ids = new List<uint>();
            foreach (var obj in Nodes()) ids.Add(NodeIdOf(obj));
            return ids.ToArray();
        }

        public DBObject GetNode(uint nodeId, OpenMode mode, Transaction trans)
        {
            foreach (var obj in Nodes())
                if (NodeIdOf(obj) == nodeId) return trans.GetObject(obj.ObjectId, mode);
            throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound, "eKeyNotFound: node " + nodeId);
        }
    }
}
