/*
 * Property provider for MemberComponent objects that pairs the generic base with
 * MemberComponentObjectProperties, so each compared object gets the start and end node
 * descriptors. Its label uses the same resource key as the object properties.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{	
	public class MemberComponentPropertyProvider : _GSimplePropertyProvider<MemberComponentObjectProperties, MemberComponent>
  {
    /// <summary>
    /// Forwards both compared objects and the parent to the base, together with two fixed flags.
    /// </summary>
    public MemberComponentPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
      : base(obj1, obj2, parentProvider, false, true)
    { }
    
    public MemberComponentPropertyProvider() : base() { }      

    protected override string getLocalString()
    {
      return StringResourceManager.GetString("StructuralMember.MemberComponent");
    }
	}
}
