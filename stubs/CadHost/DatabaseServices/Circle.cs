// Stand-in for the host CAD program's Circle: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Circle : Curve
    {
        public Circle() { }

        private Point3d m_center;
        public Point3d Center { get => m_center; set { AssertWriteEnabled(); m_center = value; } }
        private double m_radius;
        public double Radius { get => m_radius; set { AssertWriteEnabled(); m_radius = value; } }
    }
}
