/*
 * Sits between the per-category data wrappers and Table. The constructor reinterprets the pointer
 * as a native Table for the base to store, and GetImpObj returns that address typed as native
 * ComponentData.
 */
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Autodesk.Workflow.Runtime;
using Autodesk.Workflow.Data;
using ImpObj = Workflow.BuildingComponent.Data.ComponentData;

namespace Autodesk.Workflow.BuildingComponent.Data
{
    public partial class ComponentData : Table
    {
        internal unsafe ComponentData(ImpObj* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.Table*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
