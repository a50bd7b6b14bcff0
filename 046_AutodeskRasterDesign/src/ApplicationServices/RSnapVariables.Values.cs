/*
 * Exposes the raster snap settings, each read from and written to the host system variable named
 * by its value name. Each getter reads the host again on every call, and setValue sends one named
 * value back through AeciVariableStore.Set, which converts it for the host.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The value getters and setValue: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class RSnapVariables
	{
		/// <summary>
		/// GetBool reads the variable as an integer and treats any nonzero value as true, so a
		/// stored 2 reads as true.
		/// </summary>
		public bool centerSnap()
		{
			return AeciVariableStore.GetBool(VAR_CENTER_SNAP);
		}

		public bool cornerSnap()
		{
			return AeciVariableStore.GetBool(VAR_CORNER_SNAP);
		}

		public bool edgeSnap()
		{
			return AeciVariableStore.GetBool(VAR_EDGE_SNAP);
		}

		public bool endSnap()
		{
			return AeciVariableStore.GetBool(VAR_END_SNAP);
		}

		public bool intersectionSnap()
		{
			return AeciVariableStore.GetBool(VAR_INTERSECTION_SNAP);
		}

		/// <summary>
		/// This setting is the only numeric one here. It comes back as the host's integer with no
		/// range applied.
		/// </summary>
		public int windowSize()
		{
			return AeciVariableStore.GetInt(VAR_WINDOW_SIZE);
		}

		public bool snapOn()
		{
			return AeciVariableStore.GetBool(VAR_SNAP_ON);
		}

		public bool showRSnapAperture()
		{
			return AeciVariableStore.GetBool(VAR_SHOW_SNAP_APERTURE);
		}

		public bool overrideSnap()
		{
			return AeciVariableStore.GetBool(VAR_OVERRIDE_SNAP);
		}

		public bool overrideOrtho()
		{
			return AeciVariableStore.GetBool(VAR_OVERRIDE_ORTHO);
		}

		public bool overridePolarTracking()
		{
			return AeciVariableStore.GetBool(VAR_OVERRIDE_POLAR_TRACKING);
		}

		/// <summary>
		/// Writes a named setting; unknown names are ignored.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			// The value must be boxed as exactly the type its branch casts to. A boxed int given
			// for a snap flag, or a boxed short given for the window size, throws
			// InvalidCastException, and a null value or null valueName throws
			// NullReferenceException. The window size reaches Set as an int and is written
			// unchanged, while flags are stored as 0 or 1.
			if( valueName.Equals(VAR_CENTER_SNAP))
				AeciVariableStore.Set(VAR_CENTER_SNAP, (bool)value);
			else if( valueName.Equals(VAR_CORNER_SNAP))
				AeciVariableStore.Set(VAR_CORNER_SNAP, (bool)value);
			else if( valueName.Equals(VAR_EDGE_SNAP))
				AeciVariableStore.Set(VAR_EDGE_SNAP, (bool)value);
			else if( valueName.Equals(VAR_END_SNAP))
				AeciVariableStore.Set(VAR_END_SNAP, (bool)value);
			else if( valueName.Equals(VAR_INTERSECTION_SNAP))
				AeciVariableStore.Set(VAR_INTERSECTION_SNAP, (bool)value);
			else if( valueName.Equals(VAR_WINDOW_SIZE))
				AeciVariableStore.Set(VAR_WINDOW_SIZE, (int)value);
			else if( valueName.Equals(VAR_SNAP_ON))
				AeciVariableStore.Set(VAR_SNAP_ON, (bool)value);
			else if( valueName.Equals(VAR_SHOW_SNAP_APERTURE))
				AeciVariableStore.Set(VAR_SHOW_SNAP_APERTURE, (bool)value);
			else if( valueName.Equals(VAR_OVERRIDE_SNAP))
				AeciVariableStore.Set(VAR_OVERRIDE_SNAP, (bool)value);
			else if( valueName.Equals(VAR_OVERRIDE_ORTHO))
				AeciVariableStore.Set(VAR_OVERRIDE_ORTHO, (bool)value);
			else if( valueName.Equals(VAR_OVERRIDE_POLAR_TRACKING))
				AeciVariableStore.Set(VAR_OVERRIDE_POLAR_TRACKING, (bool)value);
		}
	}
}
