/*
 * Wraps a native Generic as a DataTable; GenericCollection yields these, and GetImpObj returns the
 * stored pointer as the native Generic type.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.Data
{
    public class Generic : DataTable
    {
        internal unsafe Generic(global::Workflow.Data.Generic * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.DataTable *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.Data.Generic * GetImpObj()
        {
            return (global::Workflow.Data.Generic *) base.UnmanagedObject.ToPointer();
        }
    }
}
