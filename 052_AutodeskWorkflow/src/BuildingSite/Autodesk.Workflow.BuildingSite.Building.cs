using System;
using Autodesk.Workflow.Runtime;

namespace Autodesk.Workflow.BuildingSite
{
    /// <summary>
    /// Disposable managed handle to a native building object.
    /// </summary>
    public class Building : Runtime.DisposableWrapper
    {
        internal unsafe Building(global::Workflow.BuildingSite.Building* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
        {
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.Building_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.BuildingSite.Building* GetImpObj()
        {
            // Reinterprets the stored handle as the native building type with no type check.
            return (global::Workflow.BuildingSite.Building*)base.UnmanagedObject.ToPointer();
        }

    }
    // End of class Building
} // End of namespace Autodesk.Workflow.BuildingSite
