/*
 * Wraps a native pipe connector specification as a ConnectorSpecification and declares int enums
 * for flow direction, flow configuration, loss method and system type. Exists asks the native
 * module whether a connector has a pipe specification.
 */
namespace Autodesk.Workflow.BuildingComponent.Connectors
{
  public class PipeSpecification : global::Autodesk.Workflow.Connectors.ConnectorSpecification
  {
    internal unsafe PipeSpecification(global::Workflow.BuildingComponent.Connectors.PipeSpecification* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Connectors.ConnectorSpecification*)unmanagedPointer, autoDelete)
    {
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool Exists(global::Autodesk.Workflow.Connectors.Connector conn)
    {
      // The connector's native pointer is passed straight through, so the connector must still be
      // alive.
      return global::NativeModule.PipeSpecification_Exists(conn.GetImpObj());
    }
    
    internal unsafe global::Workflow.BuildingComponent.Connectors.PipeSpecification* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Connectors.PipeSpecification*)(unmanagedPointer.ToPointer()));
    }
    
    public enum DirectionOfFlow : int
    {
      
      NotSpecified = -1,
      
      In = 0,
      
      Out = 1,
    }
    
    /// <summary>
    /// This enum has FixtureUnits as 3, which the duct configuration enum lacks; it shares the
    /// values -1 to 2 with that enum.
    /// </summary>
    public enum TypeOfFlowConfiguration : int
    {
      
      NotSpecified = -1,
      
      Calculated = 0,
      
      Preset = 1,
      
      System = 2,
      
      FixtureUnits = 3,
    }
    
    /// <summary>
    /// SpecificLoss is 2 here but 1 in the duct enum, so values cannot be exchanged between the
    /// two.
    /// </summary>
    public enum TypeOfLossMethod : int
    {
      
      NotSpecified = -1,
      
      KCoefficientFromTable = 0,
      
      KCoefficient = 1,
      
      SpecificLoss = 2,
      
      None = 3,
    }
    
    /// <summary>
    /// The named system values run from 0 to 9 with no gaps, and NotSpecified is -1.
    /// </summary>
    public enum TypeOfSystem : int
    {
      
      NotSpecified = -1,
      
      DomesticColdWater = 0,
      
      DomesticHotWater = 1,
      
      Sanitary = 2,
      
      FireProtectionDry = 3,
      
      FireProtectionOther = 4,
      
      FireProtectionPreaction = 5,
      
      FireProtectionWet = 6,
      
      HydronicReturn = 7,
      
      HydronicSupply = 8,
      
      Other = 9,
    }
  }
}
