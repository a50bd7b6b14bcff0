/*
 * Wraps a native property. With autoDelete true, Dispose or the finalizer releases it through
 * Property_Delete; otherwise only the managed wrapper goes away. GetImpObj gives native calls the
 * stored address as a typed pointer.
 */
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Data.Property;

namespace Autodesk.Workflow.Data
{
    public partial class Property : DisposableWrapper
    {
        /// <summary>
        /// A zero pointer makes the base throw InvalidOperationException.
        /// </summary>
        internal unsafe Property(ImpObj* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
        {
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.Property_Delete(GetImpObj());
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
