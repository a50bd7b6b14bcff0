/*
 * Links a person, an organization and a role with a native object pointer, and disposes the person
 * and the organization it holds. Both constructors reset the state flags and call Initialize, and
 * the parameterless one leaves all three links null. Dispose(true) disposes the person and the
 * organization, which in turn dispose their own role and address, then frees the native object.
 * Destroy here does not dispose the role held by this object.
 */
using Autodesk.Aec.Ifc.Common;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwPersonAndOrganization : IDisposable
    {
        private unsafe de* m_pOdImp;
        private FwPerson m_person;
        private FwOrganization m_organization;
        private FwRole m_role;
        bool m_alreadyDisposed;
        bool m_bIsRetrieved;
        ulong m_stepId;

        public FwPersonAndOrganization(FwPersonAndOrganization obj)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();

            // Copies the three references, so the copy points at the same person and organization
            // objects that Destroy disposes.
            m_person = obj.m_person;
            m_organization = obj.m_organization;
            m_role = obj.m_role;
        }
        // Constructor if passing only Value
        public FwPersonAndOrganization()
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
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

        /// <summary>
        /// A person assigned here is disposed when this object is disposed, and the same holds for
        /// Organization.
        /// </summary>
        public FwPerson Person { get { return m_person; } set { m_person = value; } }

        public FwOrganization Organization { get { return m_organization; } set { m_organization = value; } }

        public FwRole Role { get { return m_role; } set { m_role = value; } }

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
        /// The pointer is not cleared after freeing, so only the m_alreadyDisposed check in
        /// ReleaseResources prevents a second run.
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
            FwPerson person = m_person;
            if (null != person)
            {
                person.Dispose();
            }
            FwOrganization organization = m_organization;
            if (null != organization)
            {
                organization.Dispose();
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
