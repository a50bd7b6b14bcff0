/*
 * Wraps a native shell representation as a GraphicsRepresentation. The pointer goes to the base,
 * cast to the native base type, along with its autoDelete flag, and GetImpObj returns it typed as
 * the native shell.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.BuildingSite.Representations
{
    public class ShellRepresentation : Autodesk.Workflow.Representations.GraphicsRepresentation
    {
        internal unsafe ShellRepresentation(global::Workflow.BuildingSite.Representations.ShellRepresentation * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Representations.GraphicsRepresentation *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Representations.ShellRepresentation * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Representations.ShellRepresentation *) base.UnmanagedObject.ToPointer();
        }
    }
}
