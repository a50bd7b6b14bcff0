using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// A wrapper of a group of settings: names the values it serves, reads and writes each by name.
	/// </summary>
	public interface AeciIVariableWapper
	{
		String[] valueNames();

		Object getValue(String valueName);

		void setValue(String valueName, Object value);
	}
}
