/*
 * Wraps a native ModelRepresentation in the GraphicsRepresentation hierarchy. The constructor
 * reinterprets the pointer as a native GraphicsRepresentation for the base chain to store, and
 * GetImpObj returns the same stored address typed as ModelRepresentation.
 */
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Autodesk.Workflow.Runtime;
using Autodesk.Workflow.Representations;
using ImpObj = Workflow.BuildingComponent.Representations.ModelRepresentation;

namespace Autodesk.Workflow.BuildingComponent.Representations
{
    public partial class ModelRepresentation : GraphicsRepresentation
    {
        internal unsafe ModelRepresentation(ImpObj* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Representations.GraphicsRepresentation*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
