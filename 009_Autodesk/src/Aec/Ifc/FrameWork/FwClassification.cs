/*
 * Holds one classification entry's descriptive text (source, edition, name, description, location,
 * reference tokens) in managed fields and owns one native MyClassification object through a raw
 * pointer. Both constructors give every field a default before calling Initialize. Dispose, the
 * Dispose(bool) paths and DeleteUnmanaged together make sure the native object is passed to
 * MyClassification_ClassDeleted and deleted at most once, guarded by m_alreadyDisposed. Native
 * calls are followed by GC.KeepAlive so the object stays reachable while its pointer is in use.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwClassification : IDisposable
    {
        private string m_source;
        private string m_edition;
        private string m_editionDate;
        private string m_name;
        private string m_description;
        private string m_location;
        /// <summary>
        /// Starts as null in both constructors, so readers of RefTokens must handle null until a
        /// list is assigned.
        /// </summary>
        private IList<string> m_refTokens;
        /// <summary>
        /// Native object owned by this instance and released only in DeleteUnmanaged; null means
        /// there is nothing to release.
        /// </summary>
        private unsafe MyClassification* m_pOdImp;
        /// <summary>
        /// Set once the native object has been released, so repeated Dispose calls do not delete
        /// the pointer a second time.
        /// </summary>
        private bool m_alreadyDisposed;
        private bool m_bIsRetrieved;
        private ulong m_stepId;

        /// <summary>
        /// Takes the arguments by ref but only reads them; the other strings start empty and
        /// RefTokens starts null.
        /// </summary>
        public unsafe FwClassification(ref string source, ref string edition, ref string name)
        {
            m_source = source;
            m_edition = edition;
            m_editionDate = "";
            m_name = name;
            m_description = "";
            m_location = "";
            m_refTokens = null;

            m_pOdImp = null;
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
        }

        public unsafe FwClassification()
        {
            m_source = "";
            m_edition = "";
            m_editionDate = "";
            m_name = "";
            m_description = "";
            m_location = "";
            m_refTokens = null;

            m_pOdImp = null;
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
        }

        private void Dispose_implementation()
        {
            if (!m_alreadyDisposed)
            {
                DeleteUnmanaged();
                m_alreadyDisposed = true;
            }
        }

        private void Dispose_internal()
        {
            if (!m_alreadyDisposed)
            {
                DeleteUnmanaged();
                m_alreadyDisposed = true;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasOdIfcHandle()
        {
            // GC.KeepAlive after the call keeps this object reachable until the native query on
            // m_pOdImp has returned.
            bool hasHandle = Module1.MyClassification_HasOdIfcHandle(m_pOdImp);
            GC.KeepAlive(this);
            return hasHandle;
        }

        public string Source
        {
            get
            {
                return m_source;

            }
            set
            {
                m_source = value;
            }
        }

        public string Edition
        {
            get
            {
                return m_edition;

            }
            set
            {
                m_edition = value;
            }
        }

        public string EditionDate
        {
            get
            {
                return m_editionDate;
            }
            set
            {
                m_editionDate = value;
            }
        }

        public string Name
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

        public string Description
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

        public string Location
        {
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }

        public IList<string> RefTokens
        {
            get
            {
                return m_refTokens;
            }
            set
            {
                m_refTokens = value;
            }
        }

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

        private unsafe void DeleteUnmanaged()
        {
            // The pointer is not cleared after deletion; the m_alreadyDisposed check in both
            // Dispose paths is what keeps this from running twice on the same object.
            MyClassification* pOdImp = m_pOdImp;
            if (pOdImp != null)
            {
                // The native side is notified first and the memory freed afterwards, so the
                // notification still sees a live object.
                Module1.MyClassification_ClassDeleted(pOdImp);
                Module1.delete(pOdImp, 16uL);
            }
            GC.KeepAlive(this);
        }

        private void Destroy()
        {
            // nothing to do here
        }

        /// <summary>
        /// Both branches reach DeleteUnmanaged through the same already-disposed check, so the
        /// native object is released on either path.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Dispose_implementation();
            }
            else
            {
                Dispose_internal();
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // Suppressing finalization after an explicit Dispose keeps the false path from running
            // again for the same instance.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
