/*
 * Exposes a MemberComponent's start as a property named StartNode whose value is a
 * MemberComponentShape. The descriptor is also its own value provider.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

using AECSTR = Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class StartNodeDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
  {
    public StartNodeDescriptor()
    {
      Name = "StartNode";
      DisplayName = StringResourceManager.GetString("StructuralMember.MemberComponent.StartShape");
      ValueProvider = this;
    }

    public virtual object getPropertyValue(object obj)
    {
      if (obj is MemberComponent)
      {
        MemberComponent memComp = obj as MemberComponent;
        // The start shape is built from the start node and start offset only; any object other
        // than a MemberComponent yields null.
        return new MemberComponentShape(memComp.StartNode, memComp.StartOffset);
      }
      return null;
    }

  }
}
