/*
 * Factory that creates WallCustomPropertyProvider instances for walls with the EXPAND collection
 * behavior, and performs its validity check by calling the base overload with true.
 */
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class WallCustomProviderFactory :
    _GPropertyProviderFactory<WallCustomPropertyProvider,Autodesk.Aec.Arch.DatabaseServices.Wall>
    {
	public WallCustomProviderFactory() : base(PropertyCollectionBehaviorType.EXPAND)
	{
	}

	protected override bool isValid(object obj)
	{
	    return base.isValid(obj,true);
	}
    };
