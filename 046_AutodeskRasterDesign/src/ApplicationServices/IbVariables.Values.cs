using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The value getters and setValue: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class IbVariables
	{
		public int rubWidth()
		{
			return AeciVariableStore.GetInt(VAR_RUB_WIDTH);
		}

		public bool shiftLeftClickSelectMode()
		{
			return AeciVariableStore.GetBool(VAR_SHIFT_LEFT_CLICK_SELECT);
		}

		public int imageDetachMode()
		{
			return AeciVariableStore.GetInt(VAR_DETACH_MODE);
		}

		/// <summary>
		/// Writes a named setting; unknown names are ignored.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			if( valueName.Equals(VAR_RUB_WIDTH))
				AeciVariableStore.Set(VAR_RUB_WIDTH, (int)value);
			else if( valueName.Equals(VAR_SHIFT_LEFT_CLICK_SELECT))
				AeciVariableStore.Set(VAR_SHIFT_LEFT_CLICK_SELECT, (bool)value);
			else if( valueName.Equals(VAR_DETACH_MODE))
				AeciVariableStore.Set(VAR_DETACH_MODE, (int)value);
		}
	}
}
