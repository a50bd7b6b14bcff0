/*
 * Holds a person's identification, family and given names, middle names, prefix and suffix titles,
 * role and address alongside a native object pointer. Both constructors reset the state flags and
 * call Initialize before filling the fields. Dispose(true) runs Destroy, which disposes a role
 * that implements IDisposable and any non-null address, then frees the native object.
 * m_alreadyDisposed makes repeated disposal a no-op.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwPerson : IDisposable
    {
        private unsafe de* m_pOdImp;
        private string m_id;
        private string m_familyName;
        private string m_givenName;
        private string m_middleNames;
        private string m_prefixTitles;
        private string m_suffixTitles;
        private FwRole m_role;
        private FwAddress m_address;
        bool m_alreadyDisposed;
        bool m_bIsRetrieved;
        ulong m_stepId;

        /// <summary>
        /// Copies every field by reference, so the copy and obj share the same role and address
        /// instances. A null obj throws on the first field read, after Initialize has already run.
        /// </summary>
        public unsafe FwPerson(FwPerson obj)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();

            m_id = obj.m_id;
            m_familyName = obj.m_familyName;
            m_givenName = obj.m_givenName;
            m_middleNames = obj.m_middleNames;
            m_prefixTitles = obj.m_prefixTitles;
            m_suffixTitles = obj.m_suffixTitles;
            m_role = obj.m_role;
            m_address = obj.m_address;

        }

        // Constructor if passing only Value
        public FwPerson(string id, string familyName, string givenName, string middleNames, string prefixTitles, string suffixTitles)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            // Role and address start null, so Destroy disposes nothing managed until they are
            // assigned through the properties.
            Initialize();

            m_id = id;
            m_familyName = familyName;
            m_givenName = givenName;
            m_middleNames = middleNames;
            m_prefixTitles = prefixTitles;
            m_suffixTitles = suffixTitles;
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
        /// Alias of Id: both read and write m_id.
        /// </summary>
        public string Identification { get { return m_id; } set { m_id = value; } }

        public string FamilyName { get { return m_familyName; } set { m_familyName = value; } }

        public string GivenName { get { return m_givenName; } set { m_givenName = value; } }

        public string MiddleNames { get { return m_middleNames; } set { m_middleNames = value; } }

        public string PrefixTitles { get { return m_prefixTitles; } set { m_prefixTitles = value; } }

        public string SuffixTitles { get { return m_suffixTitles; } set { m_suffixTitles = value; } }

        public FwRole Role { get { return m_role; } set { m_role = value; } }

        /// <summary>
        /// Whatever address is assigned here is disposed when this person is disposed, including an
        /// address shared through the copy constructor.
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
        /// Frees the native object only when the pointer is set, and leaves the pointer as it is;
        /// ReleaseResources runs it at most once because it checks m_alreadyDisposed first.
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
            // Keeps this instance reachable to the end of the method, so finalization cannot
            // overlap with the disposal calls above.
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
