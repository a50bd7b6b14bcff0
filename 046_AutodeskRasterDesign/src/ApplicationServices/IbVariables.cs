/*
 * Exposes three image settings under fixed string names, so a name-keyed table can route each name
 * to this wrapper and read its value through getValue.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class IbVariables:AeciIVariableWapper
	{
		public static String VAR_RUB_WIDTH = "RubWidth";
		public static String VAR_SHIFT_LEFT_CLICK_SELECT = "ShiftLeftClickSelectMode";
		public static String VAR_DETACH_MODE = "ImageDetachMode";
		public static String[] IB_VARIABLE_NAMES = { VAR_RUB_WIDTH, VAR_SHIFT_LEFT_CLICK_SELECT, VAR_DETACH_MODE};

		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return IB_VARIABLE_NAMES;
		}

		public virtual Object getValue(String valueName)
		{
			// An exact, case-sensitive match picks the getter; any other name returns null.
			if( valueName.Equals(VAR_RUB_WIDTH))
				return rubWidth();
			else if( valueName.Equals(VAR_SHIFT_LEFT_CLICK_SELECT))
				return shiftLeftClickSelectMode();
			else if( valueName.Equals(VAR_DETACH_MODE))
				return imageDetachMode();

			return null;
		}

		#endregion
	}
}
