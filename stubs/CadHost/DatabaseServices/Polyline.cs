// Stand-in for the host CAD program's Polyline: not the real host.
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline : Curve
    {
        public Polyline() { }
        private readonly List<Point2d> m_points = new List<Point2d>();
        private readonly List<double> m_bulges = new List<double>();
        private readonly List<double> m_startWidths = new List<double>();
        private readonly List<double> m_endWidths = new List<double>();
        private bool m_closed;
        public bool Closed { get => m_closed; set { AssertWriteEnabled(); m_closed = value; } }
        public int NumberOfVertices => m_points.Count;
        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth) { AssertWriteEnabled(); m_points.Insert(index, point); m_bulges.Insert(index, bulge); m_startWidths.Insert(index, startWidth); m_endWidths.Insert(index, endWidth); }
        public void RemoveVertexAt(int index) { AssertWriteEnabled(); m_points.RemoveAt(index); m_bulges.RemoveAt(index); m_startWidths.RemoveAt(index); m_endWidths.RemoveAt(index); }
        public Point2d GetPoint2dAt(int index) => m_points[index];
        public double GetBulgeAt(int index) => m_bulges[index];
        public double GetStartWidthAt(int index) => m_startWidths[index];
        public double GetEndWidthAt(int index) => m_endWidths[index];
        /// <summary>The segment from the vertex: none after the last vertex of an open polyline, a point when both ends meet, an arc with a bulge.</summary>
        public SegmentType GetSegmentType(int index) { if (index >= m_points.Count || (!m_closed && index == m_points.Count - 1)) return SegmentType.Empty; var next = m_points[(index + 1) % m_points.Count]; if (next.X == m_points[index].X && next.Y == m_points[index].Y) return SegmentType.Coincident; return m_bulges[index] != 0 ? SegmentType.Arc : SegmentType.Line; }
        /// <summary>The area of the closed straight-sided outline (shoelace).</summary>
        public override double Area { get { double a = 0; for (int i = 0; i < m_points.Count; i++) { var p = m_points[i]; var q = m_points[(i + 1) % m_points.Count]; a += p.X * q.Y - q.X * p.Y; } return Math.Abs(a) / 2; } }
        private double elevation;

        public double Elevation { get => elevation; set { AssertWriteEnabled(); elevation = value; } }

        public Point3d GetPoint3dAt(int index) => new Point3d(m_points[index].X, m_points[index].Y, elevation);

        /// <summary>
        /// AutoCAD's Polyline has no such property. Setting it replaces every vertex and resets all
        /// bulges and widths to zero.
        /// </summary>
        public string Vertices
        {
            get
            {
                var parts = new List<string>();
                foreach (var v in m_points) parts.Add(string.Format(CultureInfo.InvariantCulture, "{0},{1}", v.X, v.Y));
                return string.Join(";", parts);
            }
            set
            {
                AssertWriteEnabled();
                m_points.Clear(); m_bulges.Clear(); m_startWidths.Clear(); m_endWidths.Clear();
                foreach (var part in (value ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    var xy = part.Split(',');
                    m_points.Add(new Point2d(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
                    m_bulges.Add(0); m_startWidths.Add(0); m_endWidths.Add(0);
                }
            }
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                // Only vertices are counted: where an arc segment bulges past its end points, that
                // part is left out, though AutoCAD's extents include it.
                if (m_points.Count == 0) throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable, "eNotApplicable: no vertices");
                var e = new Extents3d(GetPoint3dAt(0), GetPoint3dAt(0));
                for (int i = 1; i < m_points.Count; i++) e.AddPoint(GetPoint3dAt(i));
                return e;
            }
        }

        /// <summary>
        /// Unlike AutoCAD, bulges and widths stay as they are, so a mirror keeps each bulge's sign
        /// and a scale keeps the widths.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            for (int i = 0; i < m_points.Count; i++)
            {
                var p = GetPoint3dAt(i).TransformBy(transform);
                m_points[i] = new Point2d(p.X, p.Y);
            }
            elevation = new Point3d(0, 0, elevation).TransformBy(transform).Z;
        }
    }
}
