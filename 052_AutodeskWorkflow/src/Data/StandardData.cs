using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Data.StandardData;

namespace Autodesk.Workflow.Data
{
    public partial class StandardData : DisposableWrapper
    {
        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.StandardData_Delete(GetImpObj());
        }

        /// <summary>
        /// Returns null after detach; the pointer is valid only while the native object lives.
        /// </summary>
        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
