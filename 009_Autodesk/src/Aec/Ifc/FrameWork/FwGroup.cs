/*
 * Abstract group object that owns a list of FwObjectBase members and disposes them along with
 * itself. Each constructor creates the list after the base constructor runs and disposes the base
 * part if that step throws. On explicit disposal the members are disposed and the list dropped
 * before FwObjectBase cleans up; on the finalizer path only the base is asked to clean up.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwGroup : FwObjectBase
    {
        // attributes
        private IList<FwObjectBase> m_listOfGroupObj;
        private bool m_alreadyDisposed;

        public unsafe FwGroup(OdDAIObjectId* hOdGroup)
          : base(hOdGroup)
        {
            // If creating the list throws, constructed stays false and the finally block disposes
            // the base part before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                m_listOfGroupObj = (IList<FwObjectBase>)new List<FwObjectBase>();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        public FwGroup(ref string globalId, ref string name)
          : base(ref globalId, ref name)
        {
            bool constructed = false;
            try
            {
                m_listOfGroupObj = (IList<FwObjectBase>)new List<FwObjectBase>();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void Dispose_implementation()
        {
            if (m_alreadyDisposed)
                return;
            Destroy();
            m_alreadyDisposed = true;
        }

        // properties
        public IList<FwObjectBase> GroupedObject
        {
            get
            {
                return m_listOfGroupObj;
            }
        }

        private void Initialize()
        {
            m_listOfGroupObj = (IList<FwObjectBase>)new List<FwObjectBase>();
        }

        private void Destroy()
        {
            // Disposes every non-null member, so objects placed in GroupedObject are owned by the
            // group and must not be used after it is disposed.
            using (IEnumerator<FwObjectBase> enumerator = m_listOfGroupObj.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    FwObjectBase current = enumerator.Current;
                    if (current != null)
                    {
                        ((IDisposable)current).Dispose();
                    }
                }
            }
            // After this, GroupedObject returns null rather than an empty list.
            m_listOfGroupObj = (IList<FwObjectBase>)null;
        }

        internal override void AppendObject(FwObjectBase childObject)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          
            if (disposing)
            {
                try
                {
                    this.Dispose_implementation();
                }
                finally
                {
                    // In finally so the base part is disposed even when a member's Dispose throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The false path leaves the members alone, since other managed objects may already
                // have been finalized.
                base.Dispose(false);
            }
        }
    }
}
