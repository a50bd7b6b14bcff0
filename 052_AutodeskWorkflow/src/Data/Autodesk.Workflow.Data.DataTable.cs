/*
 * Wraps a native data table as a Table, casting its pointer to the native Table type for the base;
 * GetImpObj casts it back.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.Data
{
    public class DataTable : Table
    {
        internal unsafe DataTable(global::Workflow.Data.DataTable * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.Table *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.Data.DataTable * GetImpObj()
        {
            return (global::Workflow.Data.DataTable *) base.UnmanagedObject.ToPointer();
        }
    }
}
