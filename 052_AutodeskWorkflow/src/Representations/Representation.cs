/*
 * Root wrapper for native representations. The constructor stores the pointer and ownership flag
 * in DisposableWrapper, owned objects are freed through Representation_Delete, and GetImpObj
 * exposes the stored address as a typed pointer.
 */
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Representations.Representation;

namespace Autodesk.Workflow.Representations
{
    public partial class Representation : DisposableWrapper
    {
        /// <summary>
        /// A zero pointer makes the base throw InvalidOperationException.
        /// </summary>
        internal unsafe Representation(ImpObj* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
        {
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.Representation_Delete(GetImpObj());
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
