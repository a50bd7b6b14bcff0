// Stand-in for the host CAD program's Face: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Face : Entity
    {
        public Face() { }
        private readonly Point3d[] m_vertices = new Point3d[4];
        public Point3d GetVertexAt(short index) => m_vertices[index];
        public void SetVertexAt(short index, Point3d point) { AssertWriteEnabled(); m_vertices[index] = point; }
    }
}
