/*
 * Base wrapper for the typed connector specifications; it passes the cast pointer and ownership
 * flag on to Data.Table. GetImpObj gives back the typed native pointer.
 */
namespace Autodesk.Workflow.Connectors
{
  public class ConnectorSpecification : global::Autodesk.Workflow.Data.Table
  {
    internal unsafe ConnectorSpecification(global::Workflow.Connectors.ConnectorSpecification* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Data.Table*)unmanagedPointer, autoDelete)
    {
    }
    
    internal unsafe global::Workflow.Connectors.ConnectorSpecification* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.Connectors.ConnectorSpecification*)(unmanagedPointer.ToPointer()));
    }
  }
}
