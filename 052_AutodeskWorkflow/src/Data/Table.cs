using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Data.Table;

namespace Autodesk.Workflow.Data
{
    public partial class Table : DisposableWrapper
    {
        /// <summary>
        /// Returns null once the wrapper has been detached.
        /// </summary>
        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }

        //make accessible from derived classes
        internal unsafe Autodesk.Workflow.Data.Property InternalPropertyToProperty(global::Workflow.Data.Property* prop)
        {
            // A null native property maps to null, and any other value gets an owning wrapper that
            // will free it.
            if (prop == null) return null;
            return new Property(prop, true);
        }
    }
}
