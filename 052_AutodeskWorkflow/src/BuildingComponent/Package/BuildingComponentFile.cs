/*
 * Wraps a native building component file as a PackageFile. It exposes the workflow identifier that
 * the native module exports, and converts a general package file into this type through a native
 * call.
 */
namespace Autodesk.Workflow.BuildingComponent.Package
{
  public class BuildingComponentFile : global::Autodesk.Workflow.Package.PackageFile
  {
    
    public static unsafe string WorkflowId
    {
      get
      {
        // The native export is read as a pointer to a zero-terminated UTF-16 string, and every get
        // copies it into a new managed string.
        return new string(*((char**)(global::NativeModule.BuildingComponentFile_WorkflowId)));
      }
    }
    
    internal unsafe BuildingComponentFile(global::Workflow.BuildingComponent.Package.BuildingComponentFile* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Package.PackageFile*)unmanagedPointer, autoDelete)
    {
    }
    
    public static unsafe global::Autodesk.Workflow.BuildingComponent.Package.BuildingComponentFile ToBuildingComponentFile(global::Autodesk.Workflow.Package.PackageFile file)
    {
      // The converted object is wrapped with true for ownership, so disposing the returned wrapper
      // deletes that native object. The input file stays under its own wrapper.
      return new global::Autodesk.Workflow.BuildingComponent.Package.BuildingComponentFile(global::NativeModule.BuildingComponentFile_ToBuildingComponentFile(file.GetImpObj()), true);
    }
    
    internal unsafe global::Workflow.BuildingComponent.Package.BuildingComponentFile* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Package.BuildingComponentFile*)(unmanagedPointer.ToPointer()));
    }
  }
}
