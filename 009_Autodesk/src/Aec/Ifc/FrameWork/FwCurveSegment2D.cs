/*
 * Describes a bounded two-dimensional curve piece by a start point, a start direction and a
 * length, and reports fixed false for closed and self-intersecting. Every constructor follows the
 * same pattern: reset the fields with Initialize, assign the values, and on an exception run the
 * base dispose before rethrowing. The segment owns whatever point sits in m_startPoint and
 * disposes it in Destroy. Dispose(true) runs Destroy once before passing on to the base class.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwCurveSegment2D : FwBoundedCurve
    {
        #region Fields
        private FwPoint m_startPoint;
        private double m_startDirection;
        private double m_segmentLength;
        private bool m_alreadyDisposed = false;
        #endregion

        #region Constructors
        /// <summary>
        /// The given point is stored as is, not copied, so disposing this segment also disposes the
        /// caller's point object.
        /// </summary>
        public FwCurveSegment2D(FwPoint startPoint, double startDirection, double segmentLength)
        {
            m_alreadyDisposed = false;
            bool okay = false;
            try
            {
                Initialize();
                m_startPoint = startPoint;
                m_startDirection = startDirection;
                m_segmentLength = segmentLength;
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        /// <summary>
        /// The copy holds its own copy of the source's start point, so disposing either object
        /// leaves the other one's point intact.
        /// </summary>
        public FwCurveSegment2D(FwCurveSegment2D obj)
            : base(obj)
        {
            m_alreadyDisposed = false;
            bool okay = false;
            try
            {
                Initialize();
                // A null start point stays null in the copy instead of being cloned.
                m_startPoint = obj.m_startPoint == null ? null : (FwPoint)obj.m_startPoint.Clone();
                m_startDirection = obj.m_startDirection;
                m_segmentLength = obj.m_segmentLength;
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        /// <summary>
        /// Only resets the fields: direction and length stay 0 and the point stays null until they
        /// are set through the properties.
        /// </summary>
        unsafe public FwCurveSegment2D(OdDAIObjectId* hOdCurveSegment2D)
            : base(hOdCurveSegment2D)
        {
            bool okay = false;
            try
            {
                Initialize();
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        public FwCurveSegment2D()
        {
            m_alreadyDisposed = false;
            bool okay = false;
            try
            {
                Initialize();
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        private void dispose()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();
                m_alreadyDisposed = true;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// This clone holds its own copy of the original's start point.
        /// </summary>
        public override FwGeometry Clone()
        {
            FwCurveSegment2D sSeg = new FwCurveSegment2D(this);
            return sSeg;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsClosed()
        {
            // A single segment is reported as open whatever its values are.
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsSelfIntersected()
        {
            return false;
        }

        public FwPoint StartPoint
        {
            get
            {
                return m_startPoint;
            }
            set
            {
                // The previous point is replaced without being disposed; the new one becomes owned
                // and is disposed along with the segment.
                m_startPoint = value;
            }
        }

        public double StartDirection
        {
            get
            {
                return m_startDirection;
            }
            set
            {
                m_startDirection = value;
            }
        }

        public double SegmentLength
        {
            get
            {
                return m_segmentLength;
            }
            set
            {
                m_segmentLength = value;
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Called only from the constructors, before any point is held, so resetting the point here
        /// drops nothing.
        /// </summary>
        private void Initialize()
        {
            m_startPoint = null;
            m_startDirection = 0.0;
            m_segmentLength = 0.0;
        }

        private void Destroy()
        {
            // Setting the field to null after disposing stops a second Destroy from disposing the
            // point again.
            if (m_startPoint != null)
            {
                m_startPoint.Dispose();
                m_startPoint = null;
            }
        }
        #endregion

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose();
                }
                finally
                {
                    // The base class is released in finally even if disposing the point throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
