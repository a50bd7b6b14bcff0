using System.Resources;

namespace Autodesk.RasterDesign.Ribbon
{
	/// <summary>
	/// Strings of the ribbon (tooltips and texts named by the ribbon items), from the part's
	/// resources; null for a name it does not hold.
	/// </summary>
	public class RibbonArx
	{
		private static readonly ResourceManager resources = new ResourceManager("Autodesk.RasterDesign.Ribbon.RibbonArx", typeof(RibbonArx).Assembly);

		public static string GetResourceString(string name)
		{
			try
			{
				return resources.GetString(name);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}
	}
}
