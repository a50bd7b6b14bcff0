/*
 * Wraps a native AirTerminalData as a ComponentData. The constructor reinterprets the pointer as
 * the base native type so DisposableWrapper can store it, and GetImpObj reads the same address
 * back as AirTerminalData.
 */
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Autodesk.Workflow.Runtime;
using Autodesk.Workflow.Data;
using ImpObj = Workflow.BuildingComponent.Data.AirTerminalData;

namespace Autodesk.Workflow.BuildingComponent.Data
{
    public partial class AirTerminalData : ComponentData
    {
        internal unsafe AirTerminalData(ImpObj* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.BuildingComponent.Data.ComponentData*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
