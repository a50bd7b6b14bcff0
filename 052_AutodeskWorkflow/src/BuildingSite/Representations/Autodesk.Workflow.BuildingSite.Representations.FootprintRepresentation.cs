/*
 * Wraps a native footprint representation as a GraphicsRepresentation. The constructor casts the
 * native pointer to the base type and passes on autoDelete, which decides whether disposal deletes
 * the native object; GetImpObj casts the stored pointer back to the footprint type.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.BuildingSite.Representations
{
    public class FootprintRepresentation : Autodesk.Workflow.Representations.GraphicsRepresentation
    {
        internal unsafe FootprintRepresentation(global::Workflow.BuildingSite.Representations.FootprintRepresentation * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Representations.GraphicsRepresentation *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Representations.FootprintRepresentation * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Representations.FootprintRepresentation *) base.UnmanagedObject.ToPointer();
        }
    }
}
