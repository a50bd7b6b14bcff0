/*
 * Exposes eleven raster snap settings under string names and returns each current value through
 * getValue as a boxed object. A name-keyed table registers this wrapper once for each name from
 * valueNames, then passes the name back here to read it.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.RasterDesign.ApplicationServices;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class RSnapVariables:AeciIVariableWapper
	{
		public static String VAR_CENTER_SNAP = "CenterSnap";
		public static String VAR_CORNER_SNAP = "CornerSnap";
		public static String VAR_EDGE_SNAP = "EdgeSnap";
		public static String VAR_END_SNAP = "EndSnap";
		public static String VAR_INTERSECTION_SNAP = "IntersectionSnap";
		public static String VAR_WINDOW_SIZE = "SnapWindowSize";
		public static String VAR_SNAP_ON = "UseRSnap";
		public static String VAR_SHOW_SNAP_APERTURE = "ShowAperture";
		public static String VAR_OVERRIDE_SNAP = "OverrideSnap";
		public static String VAR_OVERRIDE_ORTHO = "OverrideOrtho";
		public static String VAR_OVERRIDE_POLAR_TRACKING = "OverridePolarTracking";
		/// <summary>
		/// Names are registered in this order. The shared table uses Hashtable.Add, so a name
		/// already claimed by another wrapper throws ArgumentException during setup.
		/// </summary>
		public static String[] RSNAP_VARIABLE_NAMES = { VAR_CENTER_SNAP, VAR_CORNER_SNAP, VAR_EDGE_SNAP,VAR_END_SNAP, VAR_INTERSECTION_SNAP, VAR_WINDOW_SIZE, VAR_SNAP_ON,VAR_SHOW_SNAP_APERTURE, VAR_OVERRIDE_SNAP, VAR_OVERRIDE_ORTHO, VAR_OVERRIDE_POLAR_TRACKING};
		
		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return RSNAP_VARIABLE_NAMES;
		}
		
		/// <summary>
		/// Names are tested one at a time with exact, case-sensitive equality. For example,
		/// "SnapWindowSize" reaches windowSize(), "UseRSnap" reaches snapOn(), and an unlisted name
		/// falls through to null.
		/// </summary>
		public virtual Object getValue(String valueName)
		{
			if( valueName.Equals(VAR_CENTER_SNAP))
				return centerSnap();
			else if( valueName.Equals(VAR_CORNER_SNAP))
				return cornerSnap();
			else if( valueName.Equals(VAR_EDGE_SNAP))
				return edgeSnap();
			else if( valueName.Equals(VAR_END_SNAP))
				return endSnap();
			else if( valueName.Equals(VAR_INTERSECTION_SNAP))
				return intersectionSnap();
			else if( valueName.Equals(VAR_WINDOW_SIZE))
				return windowSize();
			else if( valueName.Equals(VAR_SNAP_ON))
				return snapOn();
			else if( valueName.Equals(VAR_SHOW_SNAP_APERTURE))
				return showRSnapAperture();
			else if( valueName.Equals(VAR_OVERRIDE_SNAP))
				return overrideSnap();
			else if( valueName.Equals(VAR_OVERRIDE_ORTHO))
				return overrideOrtho();
			else if( valueName.Equals(VAR_OVERRIDE_POLAR_TRACKING))
				return overridePolarTracking();
			
			return null;
		}

		#endregion
	}
}
