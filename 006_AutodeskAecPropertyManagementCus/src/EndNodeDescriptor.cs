/*
 * Exposes a MemberComponent's end as a property named EndNode whose value is a
 * MemberComponentShape. The descriptor is also its own value provider.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

using AECSTR = Autodesk.Aec.Structural.DatabaseServices;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class EndNodeDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
  {
    public EndNodeDescriptor()
    {
      Name = "EndNode";
      DisplayName = StringResourceManager.GetString("StructuralMember.MemberComponent.EndShape");
      ValueProvider = this;
    }

    public virtual object getPropertyValue(object obj)
    {
      if (obj is MemberComponent)
      {
        MemberComponent memComp = obj as MemberComponent;
        // The end shape uses the end node and end offset plus the start node's ShapeId, an
        // argument the start-side descriptor does not pass. Any other object yields null.
        return new MemberComponentShape(memComp.EndNode, memComp.EndOffset, memComp.StartNode.ShapeId);
      }
      return null;
    }
  }
}
