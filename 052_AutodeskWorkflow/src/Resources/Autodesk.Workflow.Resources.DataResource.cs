/*
 * Wraps a native data resource as a Resource: the constructor casts its pointer to the native
 * Resource type for the base, and GetImpObj casts it back.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.Resources
{
    public class DataResource : Resource
    {
        internal unsafe DataResource(global::Workflow.Resources.DataResource * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Resources.Resource *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.Resources.DataResource * GetImpObj()
        {
            return (global::Workflow.Resources.DataResource *) base.UnmanagedObject.ToPointer();
        }
    }
}
