using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The value getters and setValue: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class RemVariables
	{
		public int hiliteColor()
		{
			return AeciVariableStore.GetInt(VAR_HILITE_COLOR);
		}

		/// <summary>
		/// Writes a named setting; unknown names are ignored.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			if( valueName.Equals(VAR_HILITE_COLOR))
				AeciVariableStore.Set(VAR_HILITE_COLOR, (int)value);
		}
	}
}
