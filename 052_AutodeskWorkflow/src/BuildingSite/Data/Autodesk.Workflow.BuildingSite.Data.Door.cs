/*
 * Wraps a native door as a DataTable, passing its pointer and autoDelete flag to the base;
 * GetImpObj recovers the door-typed native pointer from the stored one.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.BuildingSite.Data
{
    public class Door : Autodesk.Workflow.Data.DataTable
    {
        internal unsafe Door(global::Workflow.BuildingSite.Data.Door * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.DataTable *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.Door * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.Door *) base.UnmanagedObject.ToPointer();
        }
    }
}
