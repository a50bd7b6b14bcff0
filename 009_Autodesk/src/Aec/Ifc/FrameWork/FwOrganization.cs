/*
 * Holds an organization's identification, name, description, role and address alongside a native
 * object pointer, and releases them on disposal. Both constructors reset the state flags and call
 * Initialize before filling the fields. Dispose(true) runs Destroy, which disposes the role only
 * when it implements IDisposable and disposes a non-null address, then frees the native object.
 * m_alreadyDisposed makes repeated disposal a no-op.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwOrganization : IDisposable
    {
        private unsafe de* m_pOdImp;
        private string m_id;
        private string m_name;
        private string m_description;
        private FwRole m_role;
        private FwAddress m_address;
        bool m_alreadyDisposed;
        bool m_bIsRetrieved;
        ulong m_stepId;

        /// <summary>
        /// The address is copied, as Destroy disposes it, so each organization disposes its own; the
        /// role, which is not disposable, is shared.
        /// </summary>
        public unsafe FwOrganization(FwOrganization obj)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();

            m_id = obj.m_id;
            m_name = obj.m_name;
            m_description = obj.m_description;
            m_role = obj.m_role;
            // Only the two concrete address types are cloned; a null address or any other
            // FwAddress subtype is assigned as the same reference.
            m_address = obj.m_address is FwPostalAddress postal ? new FwPostalAddress(postal)
                : obj.m_address is FwTelecomAddress telecom ? new FwTelecomAddress(telecom) : obj.m_address;
        }

        // Constructor if passing only Value
        public unsafe FwOrganization(string id, string name, string description)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            // Role and address stay null here, so Destroy skips them until they are set through
            // the properties.
            Initialize();

            m_id = id;
            m_name = name;
            m_description = description;
        }

        private void ReleaseResources()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();

                DeleteUnmanaged();

                m_alreadyDisposed = true;
            }
        }
        public string Id { get { return m_id; } set { m_id = value; } }

        /// <summary>
        /// Uses the same backing field as Id, so setting either one changes both.
        /// </summary>
        public string Identification { get { return m_id; } set { m_id = value; } }

        public string Name { get { return m_name; } set { m_name = value; } }

        public string Description { get { return m_description; } set { m_description = value; } }

        public FwRole Role { get { return m_role; } set { m_role = value; } }

        /// <summary>
        /// An address assigned here is disposed together with this organization, so it should not
        /// also be owned by another object that disposes it.
        /// </summary>
        public FwAddress Address { get { return m_address; } set { m_address = value; } }

        public bool IsRetrieved { get { return m_bIsRetrieved; } }

        public UInt64 GetStepID()
        {
            return m_stepId;
        }

        public unsafe bool HasOdHandle()
        {
            bool hasOdHandle = Module1.HasObject(m_pOdImp);
            GC.KeepAlive(this);
            return hasOdHandle;

        }

        /// <summary>
        /// Frees the native object only when the pointer is set, and does not clear the pointer
        /// afterward; ReleaseResources guards it with m_alreadyDisposed so it runs once.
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

        private void Destroy()
        {
            FwRole role = m_role;
            if (null != role)
            {
                IDisposable disposable = null;
                // The role's runtime type decides: it is disposed only if it implements
                // IDisposable, and otherwise it is left untouched.
                disposable = role as IDisposable;
                if (null != disposable)
                {
                    disposable.Dispose();
                }
            }
            FwAddress address = m_address;
            if (null != address)
            {
                address.Dispose();
            }
            GC.KeepAlive(this);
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
