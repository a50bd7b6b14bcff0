// Stand-in for the host CAD program's Arc: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Arc : Curve
    {
        public Arc() { }

        private Point3d m_center;
        public Point3d Center { get => m_center; set { AssertWriteEnabled(); m_center = value; } }
        private double m_radius;
        public double Radius { get => m_radius; set { AssertWriteEnabled(); m_radius = value; } }
        private double m_startAngle;
        public double StartAngle { get => m_startAngle; set { AssertWriteEnabled(); m_startAngle = value; } }
        private double m_endAngle;
        public double EndAngle { get => m_endAngle; set { AssertWriteEnabled(); m_endAngle = value; } }
    }
}
