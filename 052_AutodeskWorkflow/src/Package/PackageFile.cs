/*
 * Base managed wrapper for a native package file. It stores the pointer and ownership flag in
 * DisposableWrapper, and deletes the native object through the native module when that base asks
 * it to.
 */
namespace Autodesk.Workflow.Package
{
  public class PackageFile : global::Autodesk.Workflow.Runtime.DisposableWrapper
  {
    
    /// <summary>
    /// The typed pointer is boxed into an IntPtr because DisposableWrapper keeps the native object
    /// in that form.
    /// </summary>
    internal unsafe PackageFile(global::Workflow.Package.PackageFile* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
    {
    }

    /// <summary>
    /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      global::NativeModule.PackageFile_Delete(GetImpObj());
    }

    internal unsafe global::Workflow.Package.PackageFile* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      // Casts back the IntPtr stored by the base class; subclasses pass this to conversion calls
      // such as ToBuildingComponentFile.
      return ((global::Workflow.Package.PackageFile*)(unmanagedPointer.ToPointer()));
    }
  }
}
