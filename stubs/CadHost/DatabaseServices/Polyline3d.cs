// Stand-in for the host CAD program's Polyline3d: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline3d : Curve
    {
        public Polyline3d() { }

        private readonly List<Point3d> m_vertices = new List<Point3d>();
        private bool m_closed;
        private Poly3dType m_polyType;

        public Polyline3d(Poly3dType type, Point3dCollection vertices, bool closed) { m_polyType = type; m_vertices.AddRange(vertices); m_closed = closed; }
        public Poly3dType PolyType => m_polyType;
        public bool Closed => m_closed;
    }
}
