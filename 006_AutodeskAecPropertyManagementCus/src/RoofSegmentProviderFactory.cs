/*
 * Factory that creates RoofSegmentPropertyProvider instances for roof segments with the EXPAND
 * collection behavior, and performs its validity check by calling the base overload with true.
 */
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.Geometry;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class RoofSegmentProviderFactory :
    _GPropertyProviderFactory<RoofSegmentPropertyProvider,Autodesk.Aec.Arch.Geometry.RoofSegment>
    {
	public RoofSegmentProviderFactory() : base(PropertyCollectionBehaviorType.EXPAND)
	{
	}

	protected override bool isValid(object obj)
	{
	    return base.isValid(obj,true);
	}
    };
