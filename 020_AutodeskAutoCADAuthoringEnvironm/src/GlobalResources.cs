/*
 * Lazily creates one ResourceManager and looks objects up under the invariant culture, regardless
 * of UI language.
 */
using System.Resources;
using System.Globalization;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal class GlobalResources
	{
		private static ResourceManager rm_ = null;

		public static object GetObject(string name)
		{
			if (rm_ == null)
			{
				rm_ = new ResourceManager(typeof(GlobalResources));
			}

			return rm_.GetObject(name, CultureInfo.InvariantCulture);
		}
	}
}
