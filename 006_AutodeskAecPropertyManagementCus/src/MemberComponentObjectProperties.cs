/*
 * Supplies the property list for a MemberComponent: a localized category label and two
 * descriptors, start node first and end node second, added to the base class's m_properties. The
 * three constructors forward unchanged to the generic base, with or without a parent
 * object-properties instance.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.Aec.Structural.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class MemberComponentObjectProperties : _GSimpleObjectProperties<MemberComponent>
  {
    public MemberComponentObjectProperties()
      : base()
    { }

    public MemberComponentObjectProperties(object obj)
      : base(obj)
    { }

    public MemberComponentObjectProperties(object obj, IObjectProperties parent)
      : base(obj, parent)
    { }      

    protected override string getLocalString()
    {
      return StringResourceManager.GetString("StructuralMember.MemberComponent");
    }

    protected override void addPropertyDescriptors()
    {
      m_properties.Add(new StartNodeDescriptor());
      m_properties.Add(new EndNodeDescriptor());
    }    
	}
}
