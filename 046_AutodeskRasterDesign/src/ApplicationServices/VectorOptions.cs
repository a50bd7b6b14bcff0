namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// What happens to the vectors merged into an image: kept or deleted.
	/// </summary>
	public enum VectorOptions
	{
		Keep = 0,
		Delete = 1
	}
}
