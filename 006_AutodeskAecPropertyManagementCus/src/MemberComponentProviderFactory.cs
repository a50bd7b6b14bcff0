/*
 * Factory for MemberComponentPropertyProvider on MemberComponent objects. It only fixes the
 * collection behavior to Dynamic and leaves creation to the generic base.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class MemberComponentProviderFactory : _GPropertyProviderFactory<MemberComponentPropertyProvider, MemberComponent>
  {
    public MemberComponentProviderFactory()
      : base(PropertyCollectionBehaviorType.Dynamic)
    { }
	}
}
