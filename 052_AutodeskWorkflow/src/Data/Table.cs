/*
 * Base wrapper for native tables, extended by ComponentData. It frees owned objects through
 * Table_Delete and lets derived wrappers turn raw native property pointers into owning Property
 * wrappers.
 */
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Data.Table;

namespace Autodesk.Workflow.Data
{
    public partial class Table : DisposableWrapper
    {
        internal unsafe Table(ImpObj* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
        {
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.Table_Delete(GetImpObj());
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }

        //make accessible from derived classes
        internal unsafe Autodesk.Workflow.Data.Property InternalPropertyToProperty(global::Workflow.Data.Property* prop)
        {
            // This check comes first because the Property constructor throws
            // InvalidOperationException on a null pointer; callers get null instead.
            if (prop == null) return null;
            // autoDelete is true, so the returned wrapper owns the native property and deletes it
            // on Dispose or finalization.
            return new Property(prop, true);
        }
    }
}
