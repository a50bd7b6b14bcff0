/*
 * Wraps a native cable tray connector specification as a ConnectorSpecification. Exists reports,
 * through the native module, whether a given connector carries one, and GetImpObj casts the stored
 * pointer back to the cable tray type.
 */
namespace Autodesk.Workflow.BuildingComponent.Connectors
{
  public class CableTraySpecification : global::Autodesk.Workflow.Connectors.ConnectorSpecification
  {
    internal unsafe CableTraySpecification(global::Workflow.BuildingComponent.Connectors.CableTraySpecification* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Connectors.ConnectorSpecification*)unmanagedPointer, autoDelete)
    {
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool Exists(global::Autodesk.Workflow.Connectors.Connector conn)
    {
      // Needs a live connector, because its native pointer is passed straight through.
      return global::NativeModule.CableTraySpecification_Exists(conn.GetImpObj());
    }
    
    internal unsafe global::Workflow.BuildingComponent.Connectors.CableTraySpecification* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Connectors.CableTraySpecification*)(unmanagedPointer.ToPointer()));
    }
  }
}
