using InvApp = Inventor.Application;
using Inventor;
using System.Linq;
using System.Collections.Generic;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// A Polyline class from the buildup of lines defined by a series of points.
    /// </summary>
    class GPolyline2d : IGCurve2d
    {
        #region Members
        private List<GPoint2d> m_points;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a series of point from the doubles int he TransientGeometry
        /// using the number of pints provided.
        /// </summary>
        /// <param name="pointsCount">Number of points.</param>
        /// <param name="points">The double coordinates from
        /// <see cref="TransientGeometry.CreatePolyline2d(double[])"/>. </param>
        public GPolyline2d(int pointsCount, double[] points)
        {
            // points holds interleaved x,y pairs and must contain at least 2 * pointsCount values.
            // Example: pointsCount 3 with {0,0, 1,0, 1,1} gives (0,0), (1,0) and (1,1).
            this.m_points = new List<GPoint2d>(pointsCount);
            int j = 0;
            for (int i = 0; i < pointsCount; i++)
            {
                m_points.Add(new GPoint2d(points[j], points[j + 1]));
                j += 2;
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Computes the closest point to the polyline from the another point.
        /// </summary>
        /// <param name="otherPoint">The other point to measure.</param>
        /// <param name="distanceSquared">(out) The distance squared from the otherpoint.</param>
        /// <returns></returns>
        public GPoint2d GetClosePoint(GPoint2d otherPoint, out double distanceSquared)
        {
            int closestPointIndex = 0;

            // Two points form a single segment, so the line result is used directly.
            if (m_points.Count == 2)
                return new GLine2d(m_points[0], m_points[1]).GetClosePoint(otherPoint, out distanceSquared);

            // testing small point arrays, so using a simple for loop to find the closest point. 
            var dist = 1e300;
            var m = 0;
            // Starting from 1e300, any ordinary squared distance is smaller. The strict < keeps
            // the first vertex on ties.
            foreach (var pt in m_points)
            {
                var nd = otherPoint.DistanceToSquared(pt);
                if (nd < dist)
                {
                    dist = nd;
                    closestPointIndex = m;
                }
                m++;
            }

            // The two segments at the nearest vertex are tested first, then every segment. At an end vertex, the first
            // and last segments are tested instead: index 0 tests (0,1) and (last, last-1), and
            // the last index tests (last, last-1) and (0,1).
            var p0 = closestPointIndex;
            var p1 = closestPointIndex + 1; var p2 = p0 - 1;
            if (closestPointIndex == m_points.Count - 1)
            {
                p1 = closestPointIndex - 1;
                p0 = 0;
                p2 = 1;
            }
            else if (closestPointIndex == 0)
            {
                p0 = m_points.Count - 1;
                p2 = p0 - 1;
            }

            var closestLine1 = new GLine2d(m_points[closestPointIndex], m_points[p1]).GetClosePoint(otherPoint, out distanceSquared);
            double distanceSquared2;
            var closestLine2 = new GLine2d(m_points[p0], m_points[p2]).GetClosePoint(otherPoint, out distanceSquared2);

            // The smaller squared distance wins. On a tie, the point on the first tested segment
            // is returned.
            var best = closestLine1;
            if (distanceSquared2 < distanceSquared)
            {
                distanceSquared = distanceSquared2;
                best = closestLine2;
            }
            for (int i = 0; i + 1 < m_points.Count; i++)
            {
                double segDistanceSquared;
                var segPoint = new GLine2d(m_points[i], m_points[i + 1]).GetClosePoint(otherPoint, out segDistanceSquared);
                if (segDistanceSquared < distanceSquared)
                {
                    distanceSquared = segDistanceSquared;
                    best = segPoint;
                }
            }
            return best;
        }
        #endregion
    }
}
