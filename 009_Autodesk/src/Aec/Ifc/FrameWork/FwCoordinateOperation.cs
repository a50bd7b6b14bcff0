/*
 * Wraps a native object pointer together with a source and a target coordinate reference system,
 * and manages their disposal. The constructor resets the state flags and calls the virtual
 * Initialize before the two systems are stored, so an override of Initialize sees both system
 * fields still null. Dispose(true) disposes and clears both systems through Destroy and then frees
 * the native object. Dispose(false) only frees the native object. The m_alreadyDisposed flag turns
 * any later disposal into a no-op.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwCoordinateOperation : IDisposable
    {
        /// <summary>
        /// DeleteUnmanaged frees this pointer but leaves it non-null, so m_alreadyDisposed is what
        /// keeps it from being freed twice.
        /// </summary>
        protected unsafe de* m_pOdImp;
        protected FwCoordinateReferenceSystemSelect m_sourcecrs;
        protected FwCoordinateReferenceSystem m_targetcrs;
        protected bool m_alreadyDisposed;
        protected bool m_bIsRetrieved;
        protected ulong m_stepId;
        public FwCoordinateOperation(FwCoordinateReferenceSystemSelect sourceCRS, FwCoordinateReferenceSystem targetCRS)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();

            m_sourcecrs = sourceCRS;
            m_targetcrs = targetCRS;
        }

        /// <summary>
        /// The managed systems are disposed before the native object is freed, and the flag is set
        /// last.
        /// </summary>
        private void ReleaseResources()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();

                DeleteUnmanaged();

                m_alreadyDisposed = true;
            }
        }

        public FwCoordinateReferenceSystemSelect SourceCRS { get { return m_sourcecrs; } set { m_sourcecrs = value; } }

        public FwCoordinateReferenceSystem TargetCRS { get { return m_targetcrs; } set { m_targetcrs = value; } }

        public bool IsRetrieved { get { return m_bIsRetrieved; } }

        public ulong GetStepID()
        {
            return m_stepId;
        }

        private void ReleaseUnmanagedResources()
        {
            if (!this.m_alreadyDisposed)
            {
                this.DeleteUnmanaged();
                this.m_alreadyDisposed = true;
            }
        }

        internal unsafe bool HasOdIfcHandle()

        {
            bool hasOdHandle = Module1.HasObject(m_pOdImp);
            GC.KeepAlive(this);
            return hasOdHandle;

        }

        /// <summary>
        /// GC.KeepAlive keeps this instance reachable until the native calls finish, so
        /// finalization cannot free m_pOdImp while it is still in use.
        /// </summary>
        protected unsafe void DeleteUnmanaged()
        {
            if (m_pOdImp != null)
            {
                Module1.DestroyObject(m_pOdImp);
                Module1.@delete(m_pOdImp, 16UL);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This object owns both systems: whatever was passed to the constructor or the setters is
        /// disposed here, so callers must not keep using those instances after disposal.
        /// </summary>
        protected virtual void Destroy()
        {
            FwCoordinateReferenceSystem targetCrs;
            FwCoordinateReferenceSystemSelect sourceCrs = m_sourcecrs;
            if (null != sourceCrs)
            {
                sourceCrs.Dispose();
                m_sourcecrs = null;
            }
            targetCrs = m_targetcrs;
            if (null != targetCrs)
            {
                targetCrs.Dispose();
                m_targetcrs = null;
            }
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseUnmanagedResources();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
