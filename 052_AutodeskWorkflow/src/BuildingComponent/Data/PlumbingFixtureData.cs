/*
 * Wraps a native plumbing fixture data object as ComponentData. The constructor casts the typed
 * pointer to the base pointer type, and GetImpObj casts the stored IntPtr back to the plumbing
 * fixture type for native calls.
 */
namespace Autodesk.Workflow.BuildingComponent.Data
{
  public class PlumbingFixtureData : ComponentData
  {
    internal unsafe PlumbingFixtureData(global::Workflow.BuildingComponent.Data.PlumbingFixtureData* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base((global::Workflow.BuildingComponent.Data.ComponentData*)unmanagedPointer, autoDelete)
    {
    }
    
    internal unsafe global::Workflow.BuildingComponent.Data.PlumbingFixtureData* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      return ((global::Workflow.BuildingComponent.Data.PlumbingFixtureData*)(unmanagedPointer.ToPointer()));
    }
  }
}
