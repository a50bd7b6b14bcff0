/*
 * Factory that registers StairPropertyProvider for stairs with the EXPAND collection behavior and
 * adds nothing beyond the generic base.
 */
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class StairProviderFactory :
    _GPropertyProviderFactory<StairPropertyProvider,Autodesk.Aec.Arch.DatabaseServices.Stair>
    {
	public StairProviderFactory() : base(PropertyCollectionBehaviorType.EXPAND)
	{
	}
    };
