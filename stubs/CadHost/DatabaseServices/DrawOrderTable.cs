// Stand-in for the host CAD program's DrawOrderTable: not the real host. The drawing order of a block's entities.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DrawOrderTable : DBObject
    {
        private List<ObjectId> order = new List<ObjectId>();

        /// <summary>Puts the entities last in the drawing order (drawn over the others).</summary>
        public void MoveToTop(ObjectIdCollection objectIds)
        {
            AssertWriteEnabled();
            foreach (ObjectId id in objectIds) { order.Remove(id); order.Add(id); }
        }

        public void MoveToBottom(ObjectIdCollection objectIds)
        {
            AssertWriteEnabled();
            int i = 0;
            foreach (ObjectId id in objectIds) { order.Remove(id); order.Insert(i++, id); }
        }
    }
}
