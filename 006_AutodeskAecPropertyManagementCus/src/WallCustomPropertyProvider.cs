/*
 * Property provider that binds walls to WallCustomProperties. Its label reads the resource ID from
 * WallCustomProperties in the ArchBaseOplugs DLL, and its constructors pass their flags to the
 * generic base.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class WallCustomPropertyProvider:
	_GSimplePropertyProvider<WallCustomProperties,
	Autodesk.Aec.Arch.DatabaseServices.Wall>
    {
	public WallCustomPropertyProvider(object obj1, object obj2,
	      IPropertyProvider parentProvider) :
	      base(obj1,obj2,parentProvider,true,false)
	{ }

	public WallCustomPropertyProvider() : base(true) { }

	protected override string getLocalString()
	{
	    LocalizableString localStr = new LocalizableString(
	    LocalizableString.CommonResourceDll.ArchBaseOplugs,
	    (uint)WallCustomProperties.Constants.AECAA_STR_DISPLAYNAME_AECDBWALL_WALL);
	    return localStr.LocalText;

	}
    };
