/*
 * Wraps native footprint data as a Table. The constructor casts the pointer to the native Table
 * type and passes ownership to the base according to autoDelete; GetImpObj returns the stored
 * pointer as FootprintData.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.BuildingSite.Data
{
    public class FootprintData : Autodesk.Workflow.Data.Table
    {
        internal unsafe FootprintData(global::Workflow.BuildingSite.Data.FootprintData * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.Table *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.FootprintData * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.FootprintData *) base.UnmanagedObject.ToPointer();
        }
    }
}
