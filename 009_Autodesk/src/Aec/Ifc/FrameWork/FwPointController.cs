using System;
using System.Collections;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// This singleton is to control any specific points to avoid any duplication.
    /// </summary>
    public class FwPointController:IDisposable
    {
        /// <summary>
        /// Created lazily on first GetInstance call with no locking, so concurrent first calls
        /// could each build a separate instance.
        /// </summary>
        private static FwPointController m_Instance = null;
        private Hashtable m_PointList;

        public static FwPointController GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new FwPointController();
            }
            return m_Instance;
        }

        /// <summary>
        /// Points are keyed by the point itself, so only equal points share one entry. The caller
        /// should use the returned point, which may be an earlier stored one.
        /// </summary>
        public FwPoint QueryPointInList(ref FwPoint point)
        {
            if (m_PointList.ContainsKey(point))
            {
                FwPoint q = (FwPoint)m_PointList[point];
                GC.KeepAlive(this);
                return q;
            }
            else
            {
                m_PointList.Add(point, point);
                GC.KeepAlive(this);
                return point;
            }
        }

        /// <summary>
        /// Disposes every stored point and empties the registry. Any object still holding one of
        /// these points is then left with a disposed point.
        /// </summary>
        public void ClearPointInList()
        {
            if (m_PointList != null)
            {
                foreach (FwPoint p in m_PointList.Values)
                {
                    if (p != null)
                    {
                        p.Dispose();
                    }
                }
                m_PointList.Clear();
            }
            GC.KeepAlive(this);
        }

        private FwPointController()
        {
            m_PointList = new Hashtable();
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// The controller's own Dispose leaves the stored points untouched; only ClearPointInList
        /// disposes them.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }
    }
}
