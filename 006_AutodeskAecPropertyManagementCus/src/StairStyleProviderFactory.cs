/*
 * Factory that registers StairStylePropertyProvider for stair styles with the EXPAND collection
 * behavior and adds nothing beyond the generic base.
 */
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class StairStyleProviderFactory :
    _GPropertyProviderFactory<StairStylePropertyProvider,Autodesk.Aec.Arch.DatabaseServices.StairStyle>
    {
	public StairStyleProviderFactory() : base(PropertyCollectionBehaviorType.EXPAND)
	{
	}
    };
