/*
 * Property provider that binds roof segments to RoofSegmentObjectProperties and labels itself with
 * the localized "AecDbRoof.Edge" string.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.Geometry;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class RoofSegmentPropertyProvider :
	_GSimplePropertyProvider<RoofSegmentObjectProperties,
	RoofSegment>
    {
	public RoofSegmentPropertyProvider(object obj1, object obj2,
	    IPropertyProvider parentProvider) :
	    base(obj1,obj2,parentProvider,true,true)
	{}

	public RoofSegmentPropertyProvider() : base(true) {}

	protected override string getLocalString()
	{
	    return Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("AecDbRoof.Edge");
	}
    };
