/*
 * Wraps a native balanced-power connector specification as a ConnectorSpecification. The
 * constructor casts the typed pointer to the base pointer type and passes the ownership flag
 * through unchanged.
 */
namespace Autodesk.Workflow.BuildingComponent.Connectors
{
  public class BalancedPowerSpecification : global::Autodesk.Workflow.Connectors.ConnectorSpecification
  {
    internal unsafe BalancedPowerSpecification(global::Workflow.BuildingComponent.Connectors.BalancedPowerSpecification* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Connectors.ConnectorSpecification*)unmanagedPointer, autoDelete)
    {
    }
    
    /// <summary>
    /// Checks whether a connector has this specification by passing the connector's native pointer
    /// to the native module; the return value is marshalled as a one-byte bool.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool Exists(global::Autodesk.Workflow.Connectors.Connector conn)
    {
      return global::NativeModule.BalancedPowerSpecification_Exists(conn.GetImpObj());
    }
    
    internal unsafe global::Workflow.BuildingComponent.Connectors.BalancedPowerSpecification* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Connectors.BalancedPowerSpecification*)(unmanagedPointer.ToPointer()));
    }
    
    /// <summary>
    /// NotSpecified is -1, below the 0-based values of the named power factor states.
    /// </summary>
    public enum PowerFactorStateValue : int
    {
      
      NotSpecified = -1,
      
      Lagging = 0,
      
      Leading = 1,
    }
  }
}
