using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;


namespace Autodesk.Aec.Ifc.FrameWork
{

    /// <summary>
    /// A list of materials, backed by an optional unmanaged material list object.
    /// </summary>

    public partial class FwMaterialList : IDisposable
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FwMaterialList" /> class.
        /// </summary>
        public FwMaterialList(IList<FwMaterial> materialList)
        {
            // Flags are set before Initialize runs, so the list assigned afterwards is not
            // overwritten by it.
            m_alreadyDisposed=false;
            m_bIsRetrieved=false;
            Initialize();
            // The caller's list is kept by reference. Disposing this object clears that same list,
            // so the caller sees it emptied.
            m_materialList = materialList;
        }
            
            
/// <summary>
/// Marks this object closed and takes no further action on 
/// subsequent calls.
/// </summary>

        private void DisposeMembers()
        {
            if (m_alreadyDisposed==false)
            {
                Destroy();
                // The managed list is cleared first and the native object is freed after it. The
                // flag then blocks a second free of the same pointer.
                DeleteUnmanaged();
                m_alreadyDisposed=true;
            }
            
        }
/// <summary>
/// MaterialList for FwMaterialList.
/// </summary>
        public IList<FwMaterial> Materials
        {
            get
            {
                return m_materialList;
            }
        }
		            
/// <summary>
/// Whether retrieved has been called or not.
/// </summary>
        public bool IsRetrieved
        {
            [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                return m_bIsRetrieved;
            }
        }



/// <summary>
/// Returns the step id of this object.
/// </summary>
        public ulong GetStepID()
        {
            return m_stepId;
            
        }

		// Functions to work on native object data.
		
/// <summary>
/// Returns whether the object has an OdIfcHandle or not.
/// </summary>

        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
		internal unsafe bool HasOdIfcHandle()
		{
			bool result_ = Module1.HasObject(m_pOdImp);
			// This keeps the object reachable until the native call returns. Otherwise a finalizer
			// could free m_pOdImp while it is still in use.
			System.GC.KeepAlive(this);
			return result_;
		}

            

/// <summary>
/// Deletes the unmanaged code pointer
/// </summary>        

        protected unsafe void DeleteUnmanaged()
        {
            // With no native object attached, the pointer is null and nothing is freed. Only the
            // managed list is cleared.
            if ( m_pOdImp != null )
            {
                Module1.DestroyObject(m_pOdImp);
                Module1.delete(m_pOdImp, 16UL);
            }
            GC.KeepAlive(this);
        }
       
		// This is used for entity type internal members unique and of owned type:
/// <summary>
/// General clean up function: this assumes fields delete themselves.
/// </summary>

        private void Destroy()
        {
            if ( this.m_materialList != null )
            {
                // Clear removes the entries but does not dispose them.
                m_materialList.Clear();
            }
            GC.KeepAlive(this);
        }
           
/// <summary>
/// Sub of Dispose() - this must be overridden if additional unmanaged 
/// members are added to the entity type. However, this function will still need to be 
/// called as well before destroying the new member.
/// </summary>
/// <param name="disposing">Dispose if true, destroy if false.</param>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if ( disposing )
            {
               
                DisposeMembers();
                return;
            }
            // With a false argument, only OnFinalize runs. The managed list is not touched.
            OnFinalize();
        }
/// <summary>
/// Dispose
/// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after an explicit dispose, because the native object has
            // already been freed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
         

		private IList<FwMaterial>  m_materialList;
        private unsafe OdIFCMaterialList* m_pOdImp;
		// Module member for disposed flag:
		private bool m_alreadyDisposed;
		private bool m_bIsRetrieved;
		private ulong m_stepId;
		

    }
   
}
