/*
 * Builds the stair property list in order: the extend-landings flag, a clearance pair chosen by
 * stair shape, then landing locations. The group is named from a localized resource.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Arch;
using Autodesk.Aec.Arch.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class StairObjectProperties:
    _GSimpleObjectProperties<Autodesk.Aec.Arch.DatabaseServices.Stair>
    {

	/// <summary>
	/// Internal so that StairPropertyProvider can read the same resource ID and show the same
	/// label.
	/// </summary>
	internal enum Constants
	{
	    AECAA_STR_DISPLAYNAME_AECDBSTAIR_STAIR = 14769
	}

	public StairObjectProperties() : base() { }
	public StairObjectProperties(object obj) : base(obj) { }
	public StairObjectProperties(object obj,
	      Autodesk.Aec.PropertyManagement.IObjectProperties parent) :
	      base(obj,parent)
	{ }
	protected override string getLocalString()
	{
	    LocalizableString localStr = new LocalizableString(
	    LocalizableString.CommonResourceDll.ArchBaseOplugs,
	    (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBSTAIR_STAIR);
	    return localStr.LocalText;

	}
	protected override void addPropertyDescriptors()
	{
	    m_properties.Add(new ExtendLandingsDescriptor());

	    // With no target object the left and right pair is used. A spiral or U-shaped stair gets
	    // the inside and outside pair, which matches the descriptors' own shape checks so the
	    // added pair returns values rather than null.
	    bool spiralOrUshaped = false;
	    if (TargetObject is not null)
	    {
		Stair stair = TargetObject as Stair;
		spiralOrUshaped = ClearanceDescriptor.isSpiralOrUshaped(stair);
	    }

	    if (spiralOrUshaped)
	    {
		m_properties.Add(new InsideClearanceDescriptor());
		m_properties.Add(new OutsideClearanceDescriptor());
	    }
	    else
	    {
		m_properties.Add(new LeftClearanceDescriptor());
		m_properties.Add(new RightClearanceDescriptor());
	    }

	    m_properties.Add(new LandingLocationDescriptor());
	}
    }
