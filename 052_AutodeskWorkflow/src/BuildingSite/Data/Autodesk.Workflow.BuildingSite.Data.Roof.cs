/*
 * Wraps a native roof as a DataTable; RoofCollection's enumerator builds these with autoDelete
 * false, and GetImpObj casts the stored pointer back to the native roof type.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.BuildingSite.Data
{
    public class Roof : Autodesk.Workflow.Data.DataTable
    {
        internal unsafe Roof(global::Workflow.BuildingSite.Data.Roof * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.DataTable *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.Roof * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.Roof *) base.UnmanagedObject.ToPointer();
        }
    }
}
