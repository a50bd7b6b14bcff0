/*
 * Exposes one setting, the highlight color, under the name "HiliteColor". getValue returns it for
 * that exact name and null for any other.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class RemVariables:AeciIVariableWapper
	{
		public static String VAR_HILITE_COLOR = "HiliteColor";
		public static String[] REM_VARIABLE_NAMES = { VAR_HILITE_COLOR};

		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return REM_VARIABLE_NAMES;
		}

		public virtual Object getValue(String valueName)
		{
			if( valueName.Equals(VAR_HILITE_COLOR))
				return hiliteColor();

			return null;
		}

		#endregion
	}
}
