/*
 * Wraps a native roof drain as a DataTable. The pointer is cast to the native DataTable type for
 * the base, and GetImpObj casts the stored value back to RoofDrain.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.BuildingSite.Data
{
    public class RoofDrain : Autodesk.Workflow.Data.DataTable
    {
        internal unsafe RoofDrain(global::Workflow.BuildingSite.Data.RoofDrain * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.DataTable *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.RoofDrain * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.RoofDrain *) base.UnmanagedObject.ToPointer();
        }
    }
}
