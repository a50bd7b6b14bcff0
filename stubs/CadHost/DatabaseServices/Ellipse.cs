// Stand-in for the host CAD program's Ellipse: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Ellipse : Curve
    {
        public Ellipse() { }

        private Point3d m_center;
        public Point3d Center { get => m_center; set { AssertWriteEnabled(); m_center = value; } }
    }
}
