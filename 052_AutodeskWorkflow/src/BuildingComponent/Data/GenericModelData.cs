/*
 * Wraps a native generic model data object as ComponentData. The constructor casts the typed
 * pointer to the base pointer type, and GetImpObj casts the stored IntPtr back to the generic
 * model type for native calls.
 */
namespace Autodesk.Workflow.BuildingComponent.Data
{
  public class GenericModelData : ComponentData
  {
    internal unsafe GenericModelData(global::Workflow.BuildingComponent.Data.GenericModelData* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.BuildingComponent.Data.ComponentData*)unmanagedPointer, autoDelete)
    {
    }
    
    internal unsafe global::Workflow.BuildingComponent.Data.GenericModelData* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Data.GenericModelData*)(unmanagedPointer.ToPointer()));
    }
  }
}
