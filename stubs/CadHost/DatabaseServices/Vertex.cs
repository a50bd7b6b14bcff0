// Stand-in for the host's Vertex (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A vertex of a polyline or mesh: an object owned by its entity.</summary>
    public abstract class Vertex : Entity
    {
        private Point3d position;
        public Point3d Position { get => position; set { AssertWriteEnabled(); position = value; } }
    }
}
