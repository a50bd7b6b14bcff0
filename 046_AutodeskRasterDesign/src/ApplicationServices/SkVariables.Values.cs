using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The value getters and setValue: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class SkVariables
	{
		public double maxJumpLength()
		{
			return AeciVariableStore.GetDouble(VAR_MAX_JUMP_LENGTH);
		}

		public bool stopAtInt()
		{
			return AeciVariableStore.GetBool(VAR_RASTER_STOP_AT_INTERACTION);
		}

		public double maxDashLength()
		{
			return AeciVariableStore.GetDouble(VAR_MAX_DASH_LENGTH);
		}

		public double maxBlankLength()
		{
			return AeciVariableStore.GetDouble(VAR_MAX_BLANK_LENGTH);
		}

		/// <summary>
		/// Writes a named setting; unknown names are ignored.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			if( valueName.Equals(VAR_MAX_JUMP_LENGTH))
				AeciVariableStore.Set(VAR_MAX_JUMP_LENGTH, (double)value);
			else if( valueName.Equals(VAR_RASTER_STOP_AT_INTERACTION))
				AeciVariableStore.Set(VAR_RASTER_STOP_AT_INTERACTION, (bool)value);
			else if( valueName.Equals(VAR_MAX_DASH_LENGTH))
				AeciVariableStore.Set(VAR_MAX_DASH_LENGTH, (double)value);
			else if( valueName.Equals(VAR_MAX_BLANK_LENGTH))
				AeciVariableStore.Set(VAR_MAX_BLANK_LENGTH, (double)value);
		}
	}
}
