/*
 * Provides a Radius property for roof segments, using distance units, a decorated spin-box editor
 * and builtin comparison, with its display text taken from the ArchBaseOplugs resource DLL.
 */
using System;
using Autodesk.Aec.Arch.Geometry;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class RadiusDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
	public RadiusDescriptor()
	{
	    Name = "Radius";
	    LocalizableString ls = new LocalizableString(
		LocalizableString.CommonResourceDll.ArchBaseOplugs,
		(uint)Constants.IDS_AECSXBASE_OPM_RADIUS);
	    DisplayName = ls.LocalText;
	    Description = ls.LocalText;
	    CompareType = Autodesk.Aec.PropertyManagement.CompareType.BUILTIN;
	    UnitType = Autodesk.Aec.BuiltinType.DISTANCE;
	    EditorType = Enum.GetName(
		typeof(Autodesk.Aec.UserInterfaceEditorType),
		Autodesk.Aec.UserInterfaceEditorType.UIEDITOR_DECORATED_SPIN_BOX);
	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    // Null input returns null. A non-null object of any other type throws ArgumentException,
	    // whereas the other descriptors here return null in that case.
	    if (obj is RoofSegment)
	    {
		RoofSegment rs = obj as RoofSegment;
		double dRadius = 0.0;
		// Radius reports through its return value whether the segment has a radius. When it
		// returns false, the method falls through to null, so the property shows no value.
		if (rs.Radius(ref dRadius) == true)
		{
		    return dRadius;
		}
	    }
	    else if (obj != null)
		throw new System.ArgumentException("obj is not a RoofSegment");

	    //
	    // Must return null explicitly otherwise
	    // compiler complains we don't return a value :-(
	    //
	    return null;
	}

	/// <summary>
	/// Resource ID looked up in ArchBaseOplugs for the display name and description.
	/// </summary>
	private enum Constants
	{
	    IDS_AECSXBASE_OPM_RADIUS = 22342
	};

    };
