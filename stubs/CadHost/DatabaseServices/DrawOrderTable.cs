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
            Sync();
            foreach (ObjectId id in objectIds) { order.Remove(id); order.Add(id); }
        }

        public void MoveToBottom(ObjectIdCollection objectIds)
        {
            AssertWriteEnabled();
            Sync();
            int i = 0;
            foreach (ObjectId id in objectIds) { order.Remove(id); order.Insert(i++, id); }
        }

        /// <summary>The block whose draw order this is (the table sits in the block's extension dictionary).</summary>
        private BlockTableRecord Block => database?.Lookup(OwnerId.Handle.Value) is DBDictionary d && database.Lookup(d.OwnerId.Handle.Value) is BlockTableRecord b ? b : null;

        /// <summary>Keeps the order to the block's entities: gone ones out, new ones on top in the block's order.</summary>
        private void Sync()
        {
            var block = Block;
            if (block == null) return;
            var members = new List<ObjectId>();
            foreach (ObjectId id in block) members.Add(id);
            order.RemoveAll(id => !members.Contains(id));
            foreach (var id in members) if (!order.Contains(id)) order.Add(id);
        }

        /// <summary>Every entity of the block, bottom first.</summary>
        public ObjectIdCollection GetFullDrawOrder(byte honorSortentsMask)
        {
            Sync();
            return new ObjectIdCollection(order.ToArray());
        }

        /// <summary>The given entities take their own places in the order, in the order given.</summary>
        public void SetRelativeDrawOrder(ObjectIdCollection objectIds)
        {
            AssertWriteEnabled();
            Sync();
            var places = new List<int>();
            var given = new List<ObjectId>();
            foreach (ObjectId id in objectIds) { int i = order.IndexOf(id); if (i >= 0 && !given.Contains(id)) { places.Add(i); given.Add(id); } }
            places.Sort();
            for (int k = 0; k < places.Count; k++) order[places[k]] = given[k];
        }
    }
}
