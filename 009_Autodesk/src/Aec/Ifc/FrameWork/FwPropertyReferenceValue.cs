/*
 * Holds a simple property whose value is a 64-bit reference, stored as 0 until set, together with
 * a usage name. Both constructors zero the reference inside the same try/finally pattern as the
 * other classes and run the base dispose if that step fails. The class has nothing of its own to
 * free, so its dispose step only marks itself disposed and the base class does the rest.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwPropertyReferenceValue : FwSimpleProperty
    {
        private UInt64 m_OdpropertyReference;
        private string m_usageName;
        private bool m_alreadyDisposed = false;

        unsafe internal FwPropertyReferenceValue(OdDAIObjectId* Odhnd) : base(Odhnd)
        {
            bool okay = false;
            try
            {
                m_OdpropertyReference = 0;
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        public FwPropertyReferenceValue(ref string name) : base(ref name)
        {
            bool okay = false;
            try
            {
                m_OdpropertyReference = 0;
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        /// <summary>
        /// Only records that disposal happened; this class holds no disposable members.
        /// </summary>
        private void dispose()
        {
            if (!m_alreadyDisposed)
            {
                m_alreadyDisposed = true;
            }
        }

        #region Public Method
        public UInt64 PropertyReferenceOd
        {
            get
            {
                return m_OdpropertyReference;
            }
            set
            {
                m_OdpropertyReference = value;
            }
        }

        public string UsageName
        {
            get
            {
                return m_usageName;
            }
            set
            {
                m_usageName = value;
            }
        }
        #endregion

        #region Protected Methods
        private void Initialize()
        {

            m_OdpropertyReference = 0;
        }
        private void Destroy()
        {

        }
        #endregion

        /// <summary>
        /// The base class is disposed in finally whether or not the local step throws, and the
        /// finalizer path goes straight to the base class.
        /// </summary>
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
