/*
 * Base for IFC wrappers that keeps a pointer m_pImp to a native FwSampleExchanger and reads or
 * sets its root handle through it. Retrieve sets a flag once a handle exists, and Generate returns
 * at once when one does. Disposal deletes the native part once: DisposeAll handles the Dispose
 * path and FinalizeUnmanaged the finalizer path, both guarded by m_alreadyDisposed.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork {
	using Autodesk.Aec.Ifc.Common;
    public partial class FwSample:IDisposable  {
		unsafe private FwSampleExchanger* m_pImp;
		protected unsafe FwSample(IfcRoot_Hnd * hRoot) {
			m_bIsRetrieved = false;
			m_alreadyDisposed = false;
			Initialize();
			// Unlike the public constructor, this one sets the handle, after Initialize has run.
			SetHandle(hRoot);
		}
		public FwSample() {
			m_bIsRetrieved = false;
			m_alreadyDisposed = false;
			Initialize();
		}
	
	
		private void Destroy() {
		}
        private unsafe void DisposeAll(){
			if(m_alreadyDisposed)
				return;
			else {
				Destroy();
				DeleteUnmanaged();
				m_alreadyDisposed = true;
			}
        }
        public virtual void Generate() {
            if(HasHandle())
                return;
        }
        public virtual void Retrieve() {
            if(IsRetrieved)
                return;
            else {
                // Without a handle the flag stays false, so a call made after SetHandle can still
                // retrieve.
                if(!HasHandle())
                    return;
                m_bIsRetrieved = true;			
            }
        }
        private unsafe void FinalizeUnmanaged()
        {
			if(m_alreadyDisposed)
				return;
			else {
				DeleteUnmanaged();
				m_alreadyDisposed = true;
			}
        }
		unsafe protected void DeleteUnmanaged() {
			SafeDeleteNativeHandle(m_pImp);
		}
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		unsafe protected bool HasHandle() {
			return SampleGetHnd(m_pImp);
		}
		unsafe protected void SetHandle(IfcRoot_Hnd * hRoot) {
			SampleSetHnd(m_pImp, hRoot);
		}
		/// <summary>
		/// Returns the same hRoot pointer it was given, after passing it to SampleGetHnd.
		/// </summary>
		unsafe protected IfcRoot_Hnd * GetHandle(IfcRoot_Hnd * hRoot) {
			SampleGetHnd(m_pImp, hRoot);
			return hRoot;
		}
        protected bool IsRetrieved {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_bIsRetrieved; }
		}



		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				DisposeAll();
			}
			else
			{
				FinalizeUnmanaged();
			}
		}
	#endregion
        public void Dispose() {
            Dispose(true);
			System.GC.SuppressFinalize(this);
        }
		private bool m_bIsRetrieved;
		private bool m_alreadyDisposed;
		private double m_dTesting;
    }
}
