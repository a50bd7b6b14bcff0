/*
 * Defines stair style properties: two display flags read from the style's bit flags, plus the
 * extend-landings flag that stairs also use. Each display descriptor registers itself as value
 * provider and returns null for objects that are not stair styles. StairStyleObjectProperties adds
 * all three descriptors and names the group from a localized resource whose ID
 * StairStylePropertyProvider also reads.
 */
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Arch;
using Autodesk.Aec.Arch.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class DisplayRiserDescriptor : SimplePropertyDescriptor,
    IPropertyValueProvider
    {
	public DisplayRiserDescriptor()
	{
	    Name = "DisplayRiser";
	    DisplayName = StringResourceManager.GetString("Stair.DisplayRiser");
	    Description = DisplayName;
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is StairStyle)
	    {
		StairStyle pStyle = obj as StairStyle;
		// True when the NO_RISER bit is clear; for example, flags holding only STSTYLE_NO_TREAD
		// give true here.
		return (pStyle.Flags & StairStyleFlags.STSTYLE_NO_RISER) == 0;
	    }
		return null;
	}
    }

    public class DisplayTreadDescriptor : SimplePropertyDescriptor,
    IPropertyValueProvider
    {
	public DisplayTreadDescriptor()
	{
	    Name = "DisplayTread";
	    DisplayName = StringResourceManager.GetString("Stair.DisplayTread");
	    Description = DisplayName;
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is StairStyle)
	    {
		StairStyle pStyle = obj as StairStyle;
		// Same test on the NO_TREAD bit, so flags holding only STSTYLE_NO_TREAD give false here.
		return (pStyle.Flags & StairStyleFlags.STSTYLE_NO_TREAD) == 0;
	    }
		return null;
	}
    }

    public class StairStyleObjectProperties:
    _GSimpleObjectProperties<Autodesk.Aec.Arch.DatabaseServices.StairStyle>
    {

	/// <summary>
	/// Internal so that StairStylePropertyProvider can reuse this ID for its own label.
	/// </summary>
	internal enum Constants
	{
	    AECAA_STR_DISPLAYNAME_AECDBSTAIRSTYLE_STAIR_STYLE = 14763
	}

	public StairStyleObjectProperties() : base() { }
	public StairStyleObjectProperties(object obj) : base(obj) { }
	public StairStyleObjectProperties(object obj,
	      Autodesk.Aec.PropertyManagement.IObjectProperties parent) :
	      base(obj,parent)
	{ }
	protected override string getLocalString()
	{
	    LocalizableString localStr = new LocalizableString(
	    LocalizableString.CommonResourceDll.ArchBaseOplugs,
	    (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBSTAIRSTYLE_STAIR_STYLE);
	    return localStr.LocalText;

	}
	/// <summary>
	/// Every style gets the same three descriptors, whereas stairs get clearance descriptors that
	/// depend on their shape.
	/// </summary>
	protected override void addPropertyDescriptors()
	{
	    m_properties.Add(new ExtendLandingsDescriptor());
	    m_properties.Add(new DisplayRiserDescriptor());
	    m_properties.Add(new DisplayTreadDescriptor());
	}
    }
