using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Helpers of the framework: the text of its numbered messages and the step number of a native handle.
	/// </summary>
	public static class Utils
	{
		/// <summary>The message of a numbered framework warning or error, with its arguments filled in.</summary>
		public static string GetMessageFromCode(int code, object[] args)
		{
			string format;
			switch (code)
			{
				case 2002: format = "{0}: the object could not be written to the IFC file."; break;
				case 2005: format = "{0}: warnings were logged while it was written to the IFC file."; break;
				case 2006: format = "{0}: {1} is already written and is kept."; break;
				default: format = "Framework message " + code + ": {0}"; break;
			}
			object[] values = args ?? new object[0];
			int needed = format.Contains("{1}") ? 2 : 1;
			if (values.Length < needed)
			{
				object[] padded = new object[needed];
				Array.Copy(values, padded, values.Length);
				for (int i = values.Length; i < needed; i++) padded[i] = string.Empty;
				values = padded;
			}
			return string.Format(format, values);
		}

		public static unsafe ulong OdDAIObjectIdToUInt(OdDAIObjectId* hId)
		{
			return OdDaiUtil.AecOdUtils.OdDAIObjectIdToUInt(hId);
		}
	}
}
