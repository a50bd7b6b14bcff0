using System;

namespace Autodesk.Workflow.Graphics
{
    /// <summary>
    /// Disposable managed handle to a native graphics id.
    /// </summary>
    public class GraphicsId : Runtime.DisposableWrapper
    {
        internal unsafe global::Workflow.Graphics.GraphicsId* GetImpObj()
        {
            // Reinterprets the stored handle as the native graphics id with no type check.
            IntPtr ptr = base.UnmanagedObject;
            return (global::Workflow.Graphics.GraphicsId*)ptr.ToPointer();
        }
    }
    // End of class GraphicsId
} // End of namespace Autodesk.Workflow.Graphics
