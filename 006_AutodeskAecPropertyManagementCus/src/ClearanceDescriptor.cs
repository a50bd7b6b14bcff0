/*
 * Supplies stair clearance values as distance properties, and which pair applies depends on the
 * stair's creator type. The abstract base sets the name, localized display text, distance unit and
 * spin-box editor, and registers the instance as its own value provider, so each subclass only
 * overrides getPropertyValue. The left and right descriptors answer only for stairs whose creator
 * is neither spiral nor U-shaped. The inside and outside descriptors answer only for spiral or
 * U-shaped stairs and map those sides onto the calculator's left and right clearances by turning
 * direction.
 */
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
public abstract class ClearanceDescriptor : SimplePropertyDescriptor,
	  IPropertyValueProvider
{
    /// <summary>
    /// Resource IDs handed to the base constructor, which looks each one up in the ArchKitOplugs
    /// resource DLL to build the display name.
    /// </summary>
    protected enum Constants
    {
	IDS_AECXARCHBASE_OPM_LEFT_SIDE_CLEARANCE = 20967,
	IDS_AECXARCHBASE_OPM_RIGHT_SIDE_CLEARANCE = 20968,

	IDS_AECXARCHBASE_OPM_INSIDE_CLEARANCE = 20973,
	IDS_AECXARCHBASE_OPM_OUTSIDE_CLEARANCE = 20974
    };
    //
    // From interface IPropertyValueProvider
    //
    public abstract object getPropertyValue(object obj);
    //
    // This class is abstract - These are class methods/variables only available to derived classes
    //
    protected ClearanceDescriptor(string name, uint resourceId) : base()
    {
	Name = name;
	// Display name and description both come from this one localized string, so changing
	// resourceId changes both.
	LocalizableString localStr = new LocalizableString(
			LocalizableString.CommonResourceDll.ArchKitOplugs,
			resourceId);
	DisplayName = localStr.LocalText;
	Description = DisplayName;

	UnitType = Autodesk.Aec.BuiltinType.DISTANCE;
	EditorType = Enum.GetName(
	    typeof(Autodesk.Aec.UserInterfaceEditorType),
	    Autodesk.Aec.UserInterfaceEditorType.UIEDITOR_DECORATED_SPIN_BOX);
	// Registering this instance as the value provider is what routes value requests to the
	// subclass override of getPropertyValue.
	ValueProvider = this;
    }

    /// <summary>
    /// StairObjectProperties uses the same test to decide which descriptor pair to add, so the pair
    /// it adds matches the shape each descriptor accepts.
    /// </summary>
    internal static bool isSpiralOrUshaped(Stair stair)
    {
	if (stair.Creator is StairCreatorSpiral || stair.Creator is StairCreatorUShaped)
	{
	    return true;
	}
	return false;
    }

    /// <summary>
    /// Returns the creator's Counterclockwise flag and falls back to true for any other creator.
    /// The inside and outside descriptors never reach the fallback, because they call this only
    /// after isSpiralOrUshaped succeeds.
    /// </summary>
    protected bool isCounterClockwise(Stair stair)
    {
	if (stair.Creator is StairCreatorSpiral)
	{
	    StairCreatorSpiral spiral = stair.Creator as StairCreatorSpiral;
	    return(spiral.Counterclockwise);
	}
	else if (stair.Creator is StairCreatorUShaped)
	{
	    StairCreatorUShaped ushaped = stair.Creator as StairCreatorUShaped;
	    return(ushaped.Counterclockwise);
	}
	return true;
    }
};

    public class LeftClearanceDescriptor : ClearanceDescriptor
    {
	public LeftClearanceDescriptor() :
				   base("LeftClearance", (uint)Constants.IDS_AECXARCHBASE_OPM_LEFT_SIDE_CLEARANCE)
	{  
	}
	public override object getPropertyValue(object obj)
	{
	    if (obj is Stair)
	    {
		Stair stair = obj as Stair;

                // Spiral and U-shaped stairs get null here, because the inside and outside
                // descriptors serve them.
                if (!ClearanceDescriptor.isSpiralOrUshaped(stair))
                {
                    StairCalculatorData calcData = stair.CalculatorData;

                    return calcData.LeftSideClearance;
                }
	    }
	    return null;
	}
    };
    public class RightClearanceDescriptor : ClearanceDescriptor
    {
	public RightClearanceDescriptor()
	    : base("RightClearance", (uint)Constants.IDS_AECXARCHBASE_OPM_RIGHT_SIDE_CLEARANCE)
	{  
	}
	public override object getPropertyValue(object obj)
	{
	    if (obj is Stair)
	    {
		Stair stair = obj as Stair;

                if (!ClearanceDescriptor.isSpiralOrUshaped(stair))
                {
                    StairCalculatorData calcData = stair.CalculatorData;

                    return calcData.RightSideClearance;
                }
	    }
	    return null;
	}
    };
    public class InsideClearanceDescriptor : ClearanceDescriptor
    {
	public InsideClearanceDescriptor() :
				  base("InsideClearance", (uint)Constants.IDS_AECXARCHBASE_OPM_INSIDE_CLEARANCE)
	{  
	}
	public override object getPropertyValue(object obj)
	{
	    if (obj is Stair)
	    {
		Stair stair = obj as Stair;
                if (ClearanceDescriptor.isSpiralOrUshaped(stair))
                {
                    StairCalculatorData calcData = stair.CalculatorData;
                    // A null calculator data falls through to the final return null. For a
                    // counterclockwise stair the inside is the left-side clearance; for a
                    // clockwise one it is the right-side clearance.
                    if (calcData != null)
			if (isCounterClockwise(stair))
			    return calcData.LeftSideClearance;

			else
			    return calcData.RightSideClearance;
                }
	    }
	    return null;
	}
    };

    public class OutsideClearanceDescriptor : ClearanceDescriptor
    {
	public OutsideClearanceDescriptor() :
				   base("OutsideClearance",
				   (uint)Constants.IDS_AECXARCHBASE_OPM_OUTSIDE_CLEARANCE)
	{  
	}
	public override object getPropertyValue(object obj)
	{
	    if (obj is Stair)
	    {
		Stair stair = obj as Stair;

                if (ClearanceDescriptor.isSpiralOrUshaped(stair))
                {
                    StairCalculatorData calcData = stair.CalculatorData;

                    // Mirrors the inside descriptor: a counterclockwise stair maps outside to
                    // RightSideClearance, and a clockwise one maps it to LeftSideClearance.
                    if (calcData != null)
			if (isCounterClockwise(stair))
			    return calcData.RightSideClearance;
			else
			    return calcData.LeftSideClearance;
                }
	    }
	    return null;
	}
    };
