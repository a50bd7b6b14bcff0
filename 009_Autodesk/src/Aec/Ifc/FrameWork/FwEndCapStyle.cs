/*
 * Holds an end cap style made of an owned Profile and an integer Offset. The class implements
 * IDisposable itself instead of deriving from a framework base. Dispose() runs Dispose(true),
 * which uses the m_alreadyDisposed flag to dispose the profile at most once.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwEndCapStyle : IDisposable
    {

        /**************************** Interface Implementation ***************************/
        public FwEndCapStyle()
        {
            m_alreadyDisposed = false;
            m_Profile = null;
            m_Offset = 0;
        }

        /// <summary>
        /// m_alreadyDisposed makes repeated Dispose() calls harmless, because the profile is
        /// disposed only on the first call.
        /// </summary>
        private void ReleaseResources() 
        {
            if (!m_alreadyDisposed) {
                Destroy ();
                m_alreadyDisposed = true;
            }
        }
        public FwProfile Profile {
            set {
                m_Profile = value;
            }
            get {
                return m_Profile;
            }
        }
        public int Offset {
            set {
                m_Offset = value;
            }
            get {
                return m_Offset;
            }
        }
        /**************************** Implementation ***************************/
        // Initializer
        void Initialize()
        {
            m_Profile = null;
            m_Offset = 0;
        }

        // Destructor, called by Dispose
        void Destroy()
        {
            // The style owns the profile it is given: a profile assigned through the setter is
            // disposed here and the field is cleared to null.
            if (m_Profile != null)
            {
                m_Profile.Dispose();
                m_Profile = null;
            }
        }

        /**************************** Data Members *****************************/
        // Interface
 private bool m_alreadyDisposed;
        protected virtual void Dispose (bool disposing)
        {
            // Dispose(false) releases nothing. Derived classes can override this method to add
            // their own cleanup.
            if (disposing) {
                ReleaseResources ();
            }
        }
        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
            GC.KeepAlive (this);
        }
        // Implementation
        FwProfile m_Profile;
        int m_Offset;
    }
}
