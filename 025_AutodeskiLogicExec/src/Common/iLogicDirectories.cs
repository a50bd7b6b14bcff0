using System;

namespace Autodesk.iLogic.Common
{
	/// <summary>Folders of the rules engine's host program.</summary>
	public static class iLogicDirectories
	{
		/// <summary>The setting that names the host program's folder.</summary>
		public const string HostPathVariable = "RULES_HOST_PATH";

		/// <summary>The host program's folder: the setting, else the folder the running program started from.</summary>
		public static string? InventorPath
		{
			get
			{
				string? path = Environment.GetEnvironmentVariable(HostPathVariable);
				return string.IsNullOrEmpty(path) ? AppDomain.CurrentDomain.BaseDirectory : path;
			}
		}
	}
}
