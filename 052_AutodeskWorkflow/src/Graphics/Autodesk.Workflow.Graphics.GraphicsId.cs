using System;

namespace Autodesk.Workflow.Graphics
{
    /// <summary>
    /// Disposable managed handle to a native graphics id.
    /// </summary>
    public class GraphicsId : Runtime.DisposableWrapper
    {
        internal unsafe GraphicsId(global::Workflow.Graphics.GraphicsId* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
        {
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.GraphicsId_Delete(GetImpObj());
        }

        internal unsafe global::Workflow.Graphics.GraphicsId* GetImpObj()
        {
            // Reinterprets the stored handle as the native graphics id with no type check.
            return (global::Workflow.Graphics.GraphicsId*)base.UnmanagedObject.ToPointer();
        }
    }
    // End of class GraphicsId
} // End of namespace Autodesk.Workflow.Graphics
