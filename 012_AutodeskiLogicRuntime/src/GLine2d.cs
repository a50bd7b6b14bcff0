using InvApp = Inventor.Application;
using Inventor;
using System.Linq;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// Lightweight 2D line structure for geometry calculations.
    /// </summary>
    public class GLine2d : IGCurve2d
    {
        #region Members
        private GPoint2d m_startPoint;
        private GPoint2d m_endPoint;
        private GVector2d m_delta;
        private double m_length;
        private double m_lengthSquared;
        #endregion

        #region Constructors
        /// <summary>
        /// Simple constructor that takes the start and end points.
        /// </summary>
        public GLine2d(GPoint2d a, GPoint2d b)
        {
            // The delta is fixed at construction, and the points are not exposed for writing, so
            // the cached lengths stay valid.
            m_startPoint = a;
            m_endPoint = b;
            m_delta = b - a;
            // -1 marks a length as not yet computed. Real lengths are never negative, so the first
            // read fills the cache.
            m_length = -1;
            m_lengthSquared = -1;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Returns the StartPoint of the line.
        /// </summary>
        public GPoint2d StartPoint { get { return m_startPoint; } }

        /// <summary>
        /// Returns the EndPoint of the line.
        /// </summary>
        public GPoint2d EndPoint { get {return m_endPoint;} }

        /// <summary>
        /// Returns the length of this line.
        /// </summary>
        public double Length
        {
            get
            {
                if (m_length < 0)
                    m_length = m_delta.Length;
                return m_length;
            }
        }

        /// <summary>
        /// Returns the squared length of this line.
        /// </summary>
        public double LengthSquared
        {
            get
            {
                if (m_lengthSquared < 0)
                    m_lengthSquared = m_delta.LengthSquared;
                return m_lengthSquared;
            }
        }

        /// <summary>
        /// Gets the Delta Vector for this line.
        /// </summary>
        public GVector2d Delta { get { return m_delta; } }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the 2d point on the line that is closest to another point.
        /// </summary>
        /// <param name="otherPoint">The other point to compute the distance from.</param>
        /// <param name="distanceSquared">The square of the distance of the close point
        /// on the line from the other point.</param>
        /// <returns>The close point.</returns>
        public GPoint2d GetClosePoint(GPoint2d otherPoint, out double distanceSquared)
        {
            // Projects the point onto the segment and clamps it to the ends. Example: line
            // (0,0)-(10,0) and point (3,4) give l = 30, LengthSquared = 100, f = 0.3, close point
            // (3,0) and distanceSquared 16.
            GVector2d vToPoint = otherPoint - this.m_startPoint;
            double l = m_delta.Dot(vToPoint);
            // The projection falls before the start. A zero-length line also lands here because l
            // is 0, so the division below never sees a zero length.
            if (l <= 0)
            {
                distanceSquared = vToPoint.LengthSquared;
                return this.m_startPoint;
            }
            // The projection falls beyond the end, so the end point is returned.
            if (l >= this.LengthSquared)
            {
                distanceSquared = otherPoint.DistanceToSquared(this.m_endPoint);
                return this.m_endPoint;
            }
            double f = (l / this.LengthSquared);
            GPoint2d pointOnLine = new GPoint2d((1.0 - f) * m_startPoint.X + f * m_endPoint.X,
                                                (1.0 - f) * m_startPoint.Y + f * m_endPoint.Y);
            distanceSquared = otherPoint.DistanceToSquared(pointOnLine);
            return pointOnLine;
       }
        #endregion
    }
}
