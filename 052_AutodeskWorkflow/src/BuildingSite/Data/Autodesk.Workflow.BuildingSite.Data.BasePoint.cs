/*
 * Wraps a native base point as a Table; the constructor casts its pointer to the native Table type
 * for the base, and GetImpObj casts the stored pointer back.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.BuildingSite.Data
{
    public class BasePoint : Autodesk.Workflow.Data.Table
    {
        internal unsafe BasePoint(global::Workflow.BuildingSite.Data.BasePoint * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.Table *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.BasePoint * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.BasePoint *) base.UnmanagedObject.ToPointer();
        }
    }
}
