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

        private Point3d PointAt(double angle) => m_center + new Vector3d(m_radius * Math.Cos(angle), m_radius * Math.Sin(angle), 0);

        /// <summary>Moves the centre, scales the radius and turns the angles with the X axis; a mirror swaps the ends.</summary>
        public override void TransformBy(Matrix3d transform)
        {
            Point3d start = PointAt(m_startAngle).TransformBy(transform), end = PointAt(m_endAngle).TransformBy(transform);
            base.TransformBy(transform);
            Vector3d x = transform.Transform(Vector3d.XAxis), y = transform.Transform(Vector3d.YAxis);
            m_radius *= x.Length;
            if (x.X * y.Y - x.Y * y.X >= 0) { m_startAngle += Math.Atan2(x.Y, x.X); m_endAngle += Math.Atan2(x.Y, x.X); return; }
            m_startAngle = Math.Atan2(end.Y - m_center.Y, end.X - m_center.X);
            m_endAngle = Math.Atan2(start.Y - m_center.Y, start.X - m_center.X);
        }

        /// <summary>The box of both ends and of the quadrant points that the arc passes (counter-clockwise from the start).</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var box = new Extents3d(PointAt(m_startAngle), PointAt(m_startAngle));
                box.AddPoint(PointAt(m_endAngle));
                double sweep = ((m_endAngle - m_startAngle) % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);
                for (int k = (int)Math.Ceiling(m_startAngle / (Math.PI / 2)); k * Math.PI / 2 <= m_startAngle + sweep; k++) box.AddPoint(PointAt(k * Math.PI / 2));
                return box;
            }
        }
    }
}
