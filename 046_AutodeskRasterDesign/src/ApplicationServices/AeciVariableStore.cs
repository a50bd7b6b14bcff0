using System;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The settings behind the variable wrappers: each one is a host system variable of the same
	/// name, read and written through the host (on/off settings are stored as 0/1).
	/// </summary>
	internal static class AeciVariableStore
	{
		public static bool GetBool(string name)
		{
			return Convert.ToInt32(Application.GetSystemVariable(name)) != 0;
		}

		public static int GetInt(string name)
		{
			return Convert.ToInt32(Application.GetSystemVariable(name));
		}

		public static double GetDouble(string name)
		{
			return Convert.ToDouble(Application.GetSystemVariable(name));
		}

		public static void Set(string name, object value)
		{
			if (value is bool)
				value = (short)((bool)value ? 1 : 0);
			else if (value is Enum)
				value = Convert.ToInt16(value);
			Application.SetSystemVariable(name, value);
		}
	}
}
