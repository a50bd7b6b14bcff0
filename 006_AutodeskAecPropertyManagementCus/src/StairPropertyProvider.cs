/*
 * Property provider that binds stairs to StairObjectProperties. Its label reads the resource ID
 * defined on StairObjectProperties, so the provider and its property group show the same localized
 * name.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class StairPropertyProvider:
	_GSimplePropertyProvider<StairObjectProperties,
	Autodesk.Aec.Arch.DatabaseServices.Stair>
    {
	public StairPropertyProvider(object obj1, object obj2,
	      IPropertyProvider parentProvider) :
	      base(obj1,obj2,parentProvider,false,true)
	{ }

	public StairPropertyProvider() : base() { }

	protected override string getLocalString()
	{
	    LocalizableString localStr = new LocalizableString(
	    LocalizableString.CommonResourceDll.ArchBaseOplugs,
	    (uint)StairObjectProperties.Constants.AECAA_STR_DISPLAYNAME_AECDBSTAIR_STAIR);
	    return localStr.LocalText;

	}
    };
