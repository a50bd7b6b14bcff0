/*
 * Names two mask settings for a name-keyed table and holds bit flags for a mask state word.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class ImVariables:AeciIVariableWapper
	{
		public static String VAR_ENABLE_SELECTED_MASK = "EnableSelectedMask";
		public static String VAR_ENABLE_MASK_ACTIVE = "EnableMaskActive";
		public static String[] IM_VARIABLE_NAMES = { VAR_ENABLE_SELECTED_MASK, VAR_ENABLE_MASK_ACTIVE};

		private static uint kDoNotAffect = 1u;
		private static uint kHideImage = 2u;
		private static uint kHideEntity = 4u;
		private static uint kUnloadImage = 8u;
		private static uint kMaskEnabled = 16u;
		/// <summary>
		/// Each kNot value is the 16-bit complement of its flag, used to clear that flag with AND:
		/// 65535 - 1 = 65534 clears kDoNotAffect, and 65535 - 16 = 65519 clears kMaskEnabled.
		/// </summary>
		private static uint kNotDoNotAffect = 65534u;
		private static uint kNotHideImage = 65533u;
		private static uint kNotHideEntity = 65531u;
		private static uint kNotUnloadImage = 65527u;
		private static uint kNotMaskEnabled = 65519u;

		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return IM_VARIABLE_NAMES;
		}

		#endregion
	}
}
