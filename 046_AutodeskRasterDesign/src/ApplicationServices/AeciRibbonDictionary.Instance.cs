namespace Autodesk.RasterDesign.ApplicationServices
{
	internal partial class AeciRibbonDictionary
	{
		/// <summary>
		/// The single event dictionary, created on first use.
		/// </summary>
		public static AeciRibbonDictionary getInstance()
		{
			if (instance == null)
			{
				instance = new AeciRibbonDictionary();
			}
			return instance;
		}
	}
}
