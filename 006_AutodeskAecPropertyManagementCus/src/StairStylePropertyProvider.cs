/*
 * Property provider that binds stair styles to StairStyleObjectProperties. Its label uses the same
 * resource ID as that class, so the provider and the group share one localized name.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class StairStylePropertyProvider:
	_GSimplePropertyProvider<StairStyleObjectProperties,
	Autodesk.Aec.Arch.DatabaseServices.StairStyle>
    {
	public StairStylePropertyProvider(object obj1, object obj2,
	      IPropertyProvider parentProvider) :
	      base(obj1,obj2,parentProvider,false,true)
	{ }

	public StairStylePropertyProvider() : base() { }

	protected override string getLocalString()
	{
	    LocalizableString localStr = new LocalizableString(
	    LocalizableString.CommonResourceDll.ArchBaseOplugs,
	    (uint)StairStyleObjectProperties.Constants.AECAA_STR_DISPLAYNAME_AECDBSTAIRSTYLE_STAIR_STYLE);
	    return localStr.LocalText;

	}
    };
