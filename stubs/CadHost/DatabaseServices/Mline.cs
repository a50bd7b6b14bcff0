// Stand-in for the host CAD program's Mline: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Mline : Entity
    {
        public Mline() { }
        private readonly List<Point3d> m_vertices = new List<Point3d>();
        public int NumberOfVertices => m_vertices.Count;
        public Point3d VertexAt(int index) => m_vertices[index];
        public void AppendSegment(Point3d point) { AssertWriteEnabled(); m_vertices.Add(point); }
    }
}
