/*
 * Presents native building data as a Table. The base keeps the pointer and ownership flag, and
 * GetImpObj returns that pointer typed as the native BuildingData for internal callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.BuildingSite.Data
{
    public class BuildingData : Autodesk.Workflow.Data.Table
    {
        internal unsafe BuildingData(global::Workflow.BuildingSite.Data.BuildingData * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Data.Table *) unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Data.BuildingData * GetImpObj()
        {
            return (global::Workflow.BuildingSite.Data.BuildingData *) base.UnmanagedObject.ToPointer();
        }
    }
}
