/*
 * Wraps a native mechanical equipment data object as ComponentData. The constructor casts the
 * typed pointer to the base pointer type, and GetImpObj casts the stored IntPtr back to the
 * mechanical equipment type for native calls.
 */
namespace Autodesk.Workflow.BuildingComponent.Data
{
  public class MechanicalEquipmentData : ComponentData
  {
    internal unsafe MechanicalEquipmentData(global::Workflow.BuildingComponent.Data.MechanicalEquipmentData* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.BuildingComponent.Data.ComponentData*)unmanagedPointer, autoDelete)
    {
    }
    
    internal unsafe global::Workflow.BuildingComponent.Data.MechanicalEquipmentData* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Data.MechanicalEquipmentData*)(unmanagedPointer.ToPointer()));
    }
  }
}
