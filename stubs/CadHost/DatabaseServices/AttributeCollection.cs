// Stand-in for the host's AttributeCollection (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The attribute references of a block reference (their ids).</summary>
    public class AttributeCollection : IEnumerable
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();
        public int Count => ids.Count;
        public ObjectId this[int index] => ids[index];
        public ObjectId AppendAttribute(AttributeReference attribute) { ids.Add(attribute.ObjectId); return attribute.ObjectId; }
        public IEnumerator GetEnumerator() => ids.GetEnumerator();
    }
}
