/*
 * Wraps a native connector as a Data.Table and declares its int shape enum, which starts at
 * Undefined = 0. Specification classes take a Connector and use GetImpObj to reach its native
 * pointer.
 */
namespace Autodesk.Workflow.Connectors
{
  public class Connector : global::Autodesk.Workflow.Data.Table
  {
    internal unsafe Connector(global::Workflow.Connectors.Connector* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Data.Table*)unmanagedPointer, autoDelete)
    {
    }
    
    internal unsafe global::Workflow.Connectors.Connector* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.Connectors.Connector*)(unmanagedPointer.ToPointer()));
    }
    
    public enum ShapeType : int
    {
      
      Undefined = 0,
      
      Circle = 1,
      
      Rectangle = 2,
      
      Oval = 3,
    }
  }
}
