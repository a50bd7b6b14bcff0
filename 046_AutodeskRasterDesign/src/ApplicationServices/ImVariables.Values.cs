using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The value getters and setValue: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class ImVariables
	{
		public bool enableSelectedMask()
		{
			return AeciVariableStore.GetBool(VAR_ENABLE_SELECTED_MASK);
		}

		public bool enableMaskActive()
		{
			return AeciVariableStore.GetBool(VAR_ENABLE_MASK_ACTIVE);
		}

		/// <summary>
		/// Writes a named setting; unknown names are ignored.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			if( valueName.Equals(VAR_ENABLE_SELECTED_MASK))
				AeciVariableStore.Set(VAR_ENABLE_SELECTED_MASK, (bool)value);
			else if( valueName.Equals(VAR_ENABLE_MASK_ACTIVE))
				AeciVariableStore.Set(VAR_ENABLE_MASK_ACTIVE, (bool)value);
		}

		public virtual Object getValue(String valueName)
		{
			if( valueName.Equals(VAR_ENABLE_SELECTED_MASK))
				return enableSelectedMask();
			else if( valueName.Equals(VAR_ENABLE_MASK_ACTIVE))
				return enableMaskActive();
			return null;
		}
	}
}
