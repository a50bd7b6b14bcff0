/*
 * Wraps a native floor as a DataTable; the base stores the cast pointer and ownership flag, and
 * GetImpObj casts it back to the native floor type.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.BuildingSite.Data
{
    public class Floor : Autodesk.Workflow.Data.DataTable
    {
        internal unsafe Floor(global::Workflow.BuildingSite.Data.Floor * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.DataTable *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.Floor * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.Floor *) base.UnmanagedObject.ToPointer();
        }
    }
}
