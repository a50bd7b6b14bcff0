/*
 * Exposes four length and stop settings under string names, so a name-keyed table can route reads
 * here through getValue.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class SkVariables:AeciIVariableWapper
	{
		public static String VAR_MAX_JUMP_LENGTH = "MaxJumpLength";
		/// <summary>
		/// The key "StopAtInt" must stay distinct from VtVariables' "StopAtVectorInt", since both
		/// live in one table of names.
		/// </summary>
		public static String VAR_RASTER_STOP_AT_INTERACTION = "StopAtInt";
		public static String VAR_MAX_DASH_LENGTH = "MaxDashLength";
		public static String VAR_MAX_BLANK_LENGTH = "MaxBlankLength";
		public static String[] SK_VARIABLE_NAMES = { VAR_MAX_JUMP_LENGTH, VAR_RASTER_STOP_AT_INTERACTION, VAR_MAX_DASH_LENGTH, VAR_MAX_BLANK_LENGTH};

		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return SK_VARIABLE_NAMES;
		}

		public virtual Object getValue(String valueName)
		{
			// Matching is exact and case-sensitive; an unmatched name returns null.
			if( valueName.Equals(VAR_MAX_JUMP_LENGTH))
				return maxJumpLength();
			else if( valueName.Equals(VAR_RASTER_STOP_AT_INTERACTION))
				return stopAtInt();
			else if( valueName.Equals(VAR_MAX_DASH_LENGTH))
				return maxDashLength();
			else if( valueName.Equals(VAR_MAX_BLANK_LENGTH))
				return maxBlankLength();

			return null;
		}

		#endregion
	}
}
