// Stand-in for the host CAD program's PolygonMesh: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class PolygonMesh : Entity, System.Collections.IEnumerable
    {
        public PolygonMesh() { }

        /// <summary>The ids of the mesh's vertices (the vertex objects it owns), in handle order.</summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            if (database == null) yield break;
            foreach (var o in database.AllObjects())
                if (o is PolygonMeshVertex && !o.IsErased && o.OwnerId == ObjectId) yield return o.ObjectId;
        }
    }
}
