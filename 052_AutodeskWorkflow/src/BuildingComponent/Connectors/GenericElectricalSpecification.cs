/*
 * Wraps a native generic electrical connector specification as a ConnectorSpecification and
 * declares its system-type enum. Exists asks the native module whether a connector has such a
 * specification.
 */
namespace Autodesk.Workflow.BuildingComponent.Connectors
{
  public class GenericElectricalSpecification : global::Autodesk.Workflow.Connectors.ConnectorSpecification
  {
    internal unsafe GenericElectricalSpecification(global::Workflow.BuildingComponent.Connectors.GenericElectricalSpecification* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.Connectors.ConnectorSpecification*)unmanagedPointer, autoDelete)
    {
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool Exists(global::Autodesk.Workflow.Connectors.Connector conn)
    {
      // The connector's native pointer is passed straight through, so the connector must still be
      // alive.
      return global::NativeModule.GenericElectricalSpecification_Exists(conn.GetImpObj());
    }
    
    internal unsafe global::Workflow.BuildingComponent.Connectors.GenericElectricalSpecification* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Connectors.GenericElectricalSpecification*)(unmanagedPointer.ToPointer()));
    }
    
    /// <summary>
    /// No member has the value 1; casting 1 to this enum gives an unnamed value, and Enum.IsDefined
    /// returns false for it.
    /// </summary>
    public enum TypeOfSystem : int
    {
      
      NotSpecified = -1,
      
      Communication = 0,
      
      Data = 2,
      
      FireAlarm = 3,
      
      NurseCall = 4,
      
      Security = 5,
      
      Telephone = 6,
    }
  }
}
