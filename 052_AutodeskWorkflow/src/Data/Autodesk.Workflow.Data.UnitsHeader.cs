using System;
using Autodesk.Workflow.Runtime;

namespace Autodesk.Workflow.Data
{
    /// <summary>
    /// Disposable managed handle to native units header data.
    /// </summary>
    public class UnitsHeader : Runtime.DisposableWrapper
    {
        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.UnitsHeader_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Data.UnitsHeader* GetImpObj()
        {
            // Reinterprets the stored handle as the native units header with no type check.
            return (global::Workflow.Data.UnitsHeader*)base.UnmanagedObject.ToPointer();
        }

    }
    // End of class UnitsHeader
} // End of namespace Autodesk.Workflow.Data
