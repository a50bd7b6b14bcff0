/*
 * Typed access to two line-message formats, looked up through a ResourceManager created on first
 * use.
 */
using System.Globalization;
using System.Resources;

namespace Autodesk.iLogic.Exec.Properties
{
	/// <summary>The part's strings (Resources.resx).</summary>
	internal static class Resources
	{
		private static ResourceManager? resourceMan;

		internal static ResourceManager ResourceManager =>
			resourceMan ?? (resourceMan = new ResourceManager("Autodesk.iLogic.Exec.Properties.Resources", typeof(Resources).Assembly));

		/// <summary>
		/// Null selects the current UI culture; the ! after each GetString only silences the
		/// nullable warning, and a missing key still gives null.
		/// </summary>
		internal static CultureInfo? Culture { get; set; }

		/// <summary>"Error on line {0} : {1}"</summary>
		internal static string ErrorOnLine_Format => ResourceManager.GetString("ErrorOnLine_Format", Culture)!;

		/// <summary>"Warning on line {0} : {1}"</summary>
		internal static string WarningOnLine_Format => ResourceManager.GetString("WarningOnLine_Format", Culture)!;
	}
}
