// Stand-in for the host CAD program's Helix: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Helix : Spline
    {
        public Helix() { }
        private Vector3d m_axisVector = Vector3d.ZAxis;
        public Vector3d AxisVector { get => m_axisVector; set { AssertWriteEnabled(); m_axisVector = value; } }
        private Point3d m_axisPoint;
        public Point3d AxisPoint { get => m_axisPoint; set { AssertWriteEnabled(); m_axisPoint = value; } }
        private Point3d m_startPoint;
        public Point3d StartPoint { get => m_startPoint; set { AssertWriteEnabled(); m_startPoint = value; } }
        public Point3d GetAxisPoint() => m_axisPoint;
    }
}
