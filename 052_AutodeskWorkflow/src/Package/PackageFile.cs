namespace Autodesk.Workflow.Package
{
  public class PackageFile : global::Autodesk.Workflow.Runtime.DisposableWrapper
  {
    
    /// <summary>
    /// Reinterprets the stored handle as the native package file; valid only while the wrapper
    /// holds it.
    /// </summary>
    internal unsafe global::Workflow.Package.PackageFile* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.Package.PackageFile*)(unmanagedPointer.ToPointer()));
    }
  }
}
