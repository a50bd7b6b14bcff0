/*
 * Wraps a native duct connector specification as a ConnectorSpecification and declares int enums
 * for its flow direction, flow configuration, loss method and system type. Exists asks the native
 * module whether a connector has a duct specification.
 */
namespace Autodesk.Workflow.BuildingComponent.Connectors
{
  public class DuctSpecification : global::Autodesk.Workflow.Connectors.ConnectorSpecification
  {
    internal unsafe DuctSpecification(global::Workflow.BuildingComponent.Connectors.DuctSpecification* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Connectors.ConnectorSpecification*)unmanagedPointer, autoDelete)
    {
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool Exists(global::Autodesk.Workflow.Connectors.Connector conn)
    {
      // The connector's native pointer is passed straight through, so the connector must still be
      // alive.
      return global::NativeModule.DuctSpecification_Exists(conn.GetImpObj());
    }
    
    internal unsafe global::Workflow.BuildingComponent.Connectors.DuctSpecification* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Connectors.DuctSpecification*)(unmanagedPointer.ToPointer()));
    }
    
    /// <summary>
    /// In each enum below, NotSpecified is -1 and the named values count up from 0.
    /// </summary>
    public enum DirectionOfFlow : int
    {
      
      NotSpecified = -1,
      
      In = 0,
      
      Out = 1,
    }
    
    public enum TypeOfFlowConfiguration : int
    {
      
      NotSpecified = -1,
      
      Calculated = 0,
      
      Preset = 1,
      
      System = 2,
    }
    
    /// <summary>
    /// The duct loss methods are numbered differently from the pipe loss methods, so a value must
    /// not be carried from one enum to the other.
    /// </summary>
    public enum TypeOfLossMethod : int
    {
      
      NotSpecified = -1,
      
      Coefficient = 0,
      
      SpecificLoss = 1,
      
      None = 2,
    }
    
    /// <summary>
    /// Other is 3 here, but the pipe system enum uses different numbers.
    /// </summary>
    public enum TypeOfSystem : int
    {
      
      NotSpecified = -1,
      
      Exhaust = 0,
      
      Return = 1,
      
      Supply = 2,
      
      Other = 3,
    }
  }
}
