/*
 * Wraps a native building-site package file as a PackageFile, adding a static workflow id and a
 * conversion from a general package file.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Workflow.BuildingSite.Package
{
    public class BuildingSiteFile : Autodesk.Workflow.Package.PackageFile
    {
        public static unsafe String WorkflowId
        {
            // Each read returns a new managed copy of the native null-terminated id string.
            get { return new String(global::Workflow.BuildingSite.Package.BuildingSiteFile.WorkflowId); }
        }

        public static unsafe BuildingSiteFile ToBuildingSiteFile(Autodesk.Workflow.Package.PackageFile file)
        {
            // The new wrapper gets autoDelete true, so it owns whatever native object the
            // conversion returns.
            return new BuildingSiteFile(global::Workflow.BuildingSite.Package.BuildingSiteFile.ToBuildingSiteFile(file.GetImpObj()), true);
        }

        internal unsafe BuildingSiteFile(global::Workflow.BuildingSite.Package.BuildingSiteFile* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Package.PackageFile*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe global::Workflow.BuildingSite.Package.BuildingSiteFile* GetImpObj()
        {
            IntPtr pointer = base.UnmanagedObject;
            return (global::Workflow.BuildingSite.Package.BuildingSiteFile*)pointer.ToPointer();
        }
    }
}
