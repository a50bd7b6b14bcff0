/*
 * Lazily creates one ResourceManager and looks strings up under the current UI culture.
 */
using System.Resources;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal class LocalResources
	{
		private static ResourceManager rm_ = null;

		public static string GetString(string name)
		{
			if (rm_ == null)
			{
				rm_ = new ResourceManager(typeof(LocalResources));
			}

			return rm_.GetString(name);
		}
	}
}
