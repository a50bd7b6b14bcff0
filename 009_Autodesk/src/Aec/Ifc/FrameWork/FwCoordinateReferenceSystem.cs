/*
 * Provides the shared lifetime logic for objects backed by a native pointer, plus a concrete
 * reference system that adds a name, a description and two datum strings. The public Dispose calls
 * Dispose(true). That runs the subclass's Destroy for managed fields and then DeleteUnmanaged for
 * the native object, guarded so this happens once. Dispose(false) only frees the native object.
 * Subclasses supply Destroy, Generate and Retrieve, and may override DeleteUnmanaged. The
 * retrieved flag and the step ID are plain reads of protected fields that subclasses can set.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract partial class FwCoordinateReferenceSystemSelect : IDisposable
    {
        #region Fields
        /// <summary>
        /// Native object pointer; HasOdIfcHandle and DeleteUnmanaged both act on it.
        /// </summary>
        protected unsafe de* m_pOdImp;
        protected bool m_alreadyDisposed;
        protected bool m_bIsRetrieved;

        protected ulong m_stepId;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialize is a virtual call here, so a derived override such as the ones in this
        /// document runs before the derived constructor's own body.
        /// </summary>
        public FwCoordinateReferenceSystemSelect()
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
        }
        #endregion

        private void dispose()
        {
            if (!m_alreadyDisposed)
            {
                // Destroy runs while the native object still exists, and deletion follows only
                // after it.
                Destroy();
                DeleteUnmanaged();
                m_alreadyDisposed = true;
            }
        }

        #region Public Methods
        public bool IsRetrieved
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bIsRetrieved;
            }
        }

        public ulong GetStepID()
        {
            return m_stepId;
        }
        #endregion

        private void finalize()
        {
            // The finalizer path skips Destroy and only releases the native object, because other
            // managed objects may already have been collected at that point.
            if (!m_alreadyDisposed)
            {
                DeleteUnmanaged();
                m_alreadyDisposed = true;
            }
        }

        #region Protected Methods
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe internal bool HasOdIfcHandle()
        {
            bool result = Module1.HasObject(m_pOdImp);
            // KeepAlive holds this object reachable until the native call returns, so a finalizer
            // cannot delete m_pOdImp in the middle of the call.
            GC.KeepAlive(this);
            return result;
        }

        protected abstract void Destroy();
        public abstract void Generate();
        public abstract void Retrieve();

        /// <summary>
        /// The handle is passed to DestroyObject before delete, and the argument 16 is passed through to
        /// delete as it stands. Subclasses that override this must keep the null check.
        /// </summary>
        virtual unsafe protected void DeleteUnmanaged()
        {
            if (m_pOdImp != null)
            {
                Module1.DestroyObject(m_pOdImp);
                Module1.delete(m_pOdImp, 16ul);
            }
            GC.KeepAlive(this);
        }
        #endregion

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                dispose();
            }
            else
            {
                finalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After a full dispose, SuppressFinalize stops the finalizer path from running later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class FwCoordinateReferenceSystem : FwCoordinateReferenceSystemSelect
    {
        protected String m_name;
        protected String m_description;
        protected String m_geodeticdatum;
        protected String m_verticaldatum;

        unsafe internal FwCoordinateReferenceSystem(OdDAIObjectId* hOId) : base(hOId)
        {
        }

        /// <summary>
        /// The base constructor has already run this class's Initialize through virtual dispatch.
        /// Calling it again here only resets the description and the two datums, and leaves m_name
        /// for the next line to set.
        /// </summary>
        public FwCoordinateReferenceSystem(String name)
        {
            bool okay = false;
            try
            {
                Initialize();
                m_name = name;
                okay = true;
            }
            finally
            {
                // On failure the base dispose path runs, and it reaches this class's Destroy
                // through the abstract call.
                if (!okay) base.Dispose(true);
            }
        }

        public String Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public String Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        public String GeodeticDatum
        {
            get
            {
                return m_geodeticdatum;
            }
            set
            {
                m_geodeticdatum = value;
            }
        }

        public String VerticalDatum
        {
            get
            {
                return m_verticaldatum;
            }
            set
            {
                m_verticaldatum = value;
            }
        }

        #region Protected Methods
        protected override void Initialize()
        {
            base.Initialize();

            m_description = null;
            m_geodeticdatum = null;
            m_verticaldatum = null;
        }

        /// <summary>
        /// Frees nothing native: the four strings are simply set to null, and the pointer is left
        /// for DeleteUnmanaged to release afterwards.
        /// </summary>
        protected override void Destroy()
        {
            if (m_name != null)
            {
                m_name = null;
            }
            if (m_description != null)
            {
                m_description = null;
            }
            if (m_geodeticdatum != null)
            {
                m_geodeticdatum = null;
            }
            if (m_verticaldatum != null)
            {
                m_verticaldatum = null;
            }
        }
        #endregion
    }
}
