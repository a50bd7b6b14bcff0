/*
 * Polyline geometry held as a list of points, where a closed polyline is one whose first and last
 * entries are the same point object. Instances are built as a copy of another polyline, from a
 * caller-supplied list, or from a native handle with an empty list; Clone uses the copy
 * constructor. Disposal disposes the points once, then the base geometry.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwPolyline : FwBoundedCurve
    {
        #region private member

        /// <summary>
        /// In a closed polyline the last entry shares the first entry's reference; IsClosed and the
        /// copy constructor rely on that.
        /// </summary>
        private IList<FwPoint> m_pointList;
        //tracks whether the point list was already released
        private bool m_alreadyDisposed;
        #endregion private member

        #region constructor

        public FwPolyline(FwPolyline obj)
            : base(obj)
        {
            m_alreadyDisposed = false;
            bool disposeParent = false;
            try
            {
                GeometryType = enumGeoType.kPolyline;
                m_pointList = new List<FwPoint>();
                foreach(FwPoint point in obj.m_pointList)
                {
                    // Clones each point, except that when the source is closed the last slot
                    // reuses the first clone so the copy stays closed. E.g. for source [A,B,C,A],
                    // on the fourth item Count is 3, equal to 4-1, and the item is A, so A's clone
                    // is added again.
                    if (m_pointList.Count > 0 && m_pointList.Count == obj.m_pointList.Count - 1 && object.ReferenceEquals(point, obj.m_pointList[0]))
                        m_pointList.Add(m_pointList[0]);
                    else
                        m_pointList.Add(point.Clone() as FwPoint);
                }
                Dim = (obj.Dim);
                GC.KeepAlive(this);
            }
            catch
            {
                // A failure after the base constructor has run would leave base resources held, so
                // they are released before the exception continues.
                disposeParent = true;
                throw;
            }
            finally
            {
                if (disposeParent)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Keeps the caller's list itself, so later changes to it show in PointList, and disposing
        /// the polyline disposes its points and clears it. Dim comes from the first point, and an
        /// empty list leaves Dim unset. A null list throws inside the try, which releases the base
        /// first.
        /// </summary>
        public FwPolyline(IList<FwPoint> pointlist)
        {
            m_alreadyDisposed = false;
            bool disposeParent = false;
            try
            {
                GeometryType = enumGeoType.kPolyline;
                m_pointList = pointlist;
                if (pointlist.Count > 0)
                {
                    Dim = pointlist[0].Dim;
                }
                GC.KeepAlive(this);
            }
            catch
            {
                disposeParent = true;
                throw;
            }
            finally
            {
                if (disposeParent)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Starts with an empty list; m_alreadyDisposed keeps its default of false.
        /// </summary>
        public unsafe FwPolyline(OdDAIObjectId* hOdpolyline)
            : base(hOdpolyline)
        {
            bool disposeParent = false;
            try
            {
                this.GeometryType = enumGeoType.kPolyline;
                m_pointList = new List<FwPoint>();
            }
            catch
            {
                disposeParent = true;
                throw;
            }
            finally
            {
                if (disposeParent)
                    base.Dispose(true);
            }
        }
        #endregion constructor

        #region public method

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                {
                // The try keeps base disposal running even if disposing a point throws.
                try
                {
                    ReleasePoints();
                }
                finally
                {
                    //invoke base destructor
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        public override FwGeometry Clone()
        {
            FwGeometry retValue = new FwPolyline (this);
            return retValue;

        }

        public override bool IsClosed()
        {
            // Fewer than two points can never count as closed.
            if (m_pointList.Count < 2)
            {
                GC.KeepAlive(this);
                return false;
            }
            // Reference test, not coordinate equality: a last point with the same coordinates as
            // the first but a separate object counts as open.
            if (object.ReferenceEquals(m_pointList[0], m_pointList[m_pointList.Count - 1]))
            {
                GC.KeepAlive(this);
                return true;
            }
            return false;
        }

        public override bool IsSelfIntersected()
        {
            return false;
        }

        #endregion public method

        #region public property

        /// <summary>
        /// Returns the live list, so callers change the very points the polyline holds and later
        /// disposes.
        /// </summary>
        public IList<FwPoint> PointList
        {
            get
            {
                return m_pointList;
            }
        }

        #endregion public property

        #region private method
        void ReleasePoints()
        {
            // Guard so repeated Dispose calls dispose the points only once.
            if (!m_alreadyDisposed)
            {
                Destroy();
                m_alreadyDisposed = true;
            }
        }

        void Initialize()
        {
            GeometryType = enumGeoType.kPolyline;
            m_pointList = new List<FwPoint>();
        }

        void Destroy()
        {
            if (m_pointList != null)
            {
                foreach (FwPoint point in m_pointList)
                {
                    if (point != null)
                        (point as IDisposable).Dispose();
                }
                m_pointList.Clear();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// An empty list counts as uniform. Otherwise Dim is overwritten with the first point's Dim
        /// and each point is compared to it, so [2D, 3D] leaves Dim at 2 and returns false.
        /// </summary>
        private bool HasSameDimension()
        {
            int count = m_pointList.Count;
            if (count == 0)
            {
                GC.KeepAlive(this);
                return true;
            }
            Dim = m_pointList[0].Dim;


            for (int i = 0; i < count; i++)
            {
                if (m_pointList[i].Dim != Dim)
                {
                    GC.KeepAlive(this);
                    return false;
                }
            }
            return true;
        }

        #endregion private method

    }
}
