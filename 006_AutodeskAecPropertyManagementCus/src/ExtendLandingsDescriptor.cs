/*
 * Exposes an extend-landings flag for both stairs and stair styles as the inverse of
 * AllowRisersInLandingArea, and returns null for any other object.
 */
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class ExtendLandingsDescriptor : SimplePropertyDescriptor,
			       IPropertyValueProvider
    {
	public ExtendLandingsDescriptor() : base()
	{  
	    Name = "ExtendLandings";
	    DisplayName = StringResourceManager.GetString("Stair.ExtendLandingsToPreventRisersAndTreadsSittingUnderLandings");
	    Description = DisplayName;

	    ValueProvider = this;
	}

	public virtual object getPropertyValue(object obj)
	{
	    if (obj is Stair)
	    {
		Stair stair = obj as Stair;
		// Inverted, so a stair that allows risers in the landing area reports false.
		return !stair.AllowRisersInLandingArea;
	    }
	    else if (obj is StairStyle)
	    {
		StairStyle ss = obj as StairStyle;
		return !ss.AllowRisersInLandingArea;
	    }
		return null;
	}
    };
