/*
 * Sits between the view-specific representation wrappers and Representation. The pointer is
 * reinterpreted as a native Representation for the base to store, and GetImpObj returns it typed
 * as native GraphicsRepresentation.
 */
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Autodesk.Workflow.Runtime;
using ImpObj = Workflow.Representations.GraphicsRepresentation;

namespace Autodesk.Workflow.Representations
{
    public partial class GraphicsRepresentation : Representation
    {
        internal unsafe GraphicsRepresentation(ImpObj* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Representations.Representation*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe ImpObj* GetImpObj()
        {
            return (ImpObj*) UnmanagedObject.ToPointer();
        }
    }
}
