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
        public override double Area => Math.PI * Radius * Radius;

        public override void TransformBy(Matrix3d transform)
        {
            base.TransformBy(transform);
            m_radius *= transform.Transform(Vector3d.XAxis).Length;
        }

        /// <summary>
        /// A square box in the XY plane whatever the normal, unlike the host, whose extents follow
        /// the circle's plane.
        /// </summary>
        public override Extents3d GeometricExtents => new Extents3d(m_center - new Vector3d(m_radius, m_radius, 0), m_center + new Vector3d(m_radius, m_radius, 0));
    }
}
