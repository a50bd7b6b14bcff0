// Stand-in for the building-design layer's Profile (a closed 2D shape of rings): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Geometry
{
    public class Profile
    {
        /// <summary>The outline, counter-clockwise, in the profile's plane.</summary>
        public IList<Point2d> Points { get; } = new List<Point2d>();

        /// <summary>The centre of area of the outline (the vertex mean when it has no area).</summary>
        public Point2d Centroid
        {
            get
            {
                double a = 0, cx = 0, cy = 0, sx = 0, sy = 0;
                int n = Points.Count;
                for (int i = 0; i < n; i++)
                {
                    Point2d p = Points[i], q = Points[(i + 1) % n];
                    double c = p.X * q.Y - q.X * p.Y;
                    a += c; cx += (p.X + q.X) * c; cy += (p.Y + q.Y) * c;
                    sx += p.X; sy += p.Y;
                }
                if (n == 0) return Point2d.Origin;
                return a == 0 ? new Point2d(sx / n, sy / n) : new Point2d(cx / (3 * a), cy / (3 * a));
            }
        }
    }
}
