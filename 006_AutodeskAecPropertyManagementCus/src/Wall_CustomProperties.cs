/*
 * Groups the wall's body modifiers, sweeps and automatic-cleanup flag into one localized property
 * set, which WallCustomPropertyProvider exposes.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Arch;
using Autodesk.Aec.Arch.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class WallCustomProperties:  _GSimpleObjectProperties<Autodesk.Aec.Arch.DatabaseServices.Wall>
    {

	/// <summary>
	/// Internal so that WallCustomPropertyProvider can read this ID for its label.
	/// </summary>
	internal enum Constants
	{
	    AECAA_STR_DISPLAYNAME_AECDBWALL_WALL = 14776
	};

	public WallCustomProperties() : base() { }
	public WallCustomProperties(object obj) : base(obj) { }
	public WallCustomProperties(object obj,
	      Autodesk.Aec.PropertyManagement.IObjectProperties parent) : base(obj, parent)
	{ }
	protected override string getLocalString()
	{
	    LocalizableString localStr = new LocalizableString(
	    (LocalizableString.CommonResourceDll)1,
	    (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBWALL_WALL);
	    return localStr.LocalText;

	}
	/// <summary>
	/// Added in a fixed order: body modifiers, sweeps, then the cleanup flag.
	/// </summary>
	protected override void addPropertyDescriptors()
	{
	    m_properties.Add(new BodyModifiersDescriptor());
	    m_properties.Add(new SweepsDescriptor());
            m_properties.Add(new CleanupAutomaticallyPropertyDescriptor());
	}
    }
