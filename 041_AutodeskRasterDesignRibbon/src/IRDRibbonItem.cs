namespace Autodesk.RasterDesign.Ribbon
{
	/// <summary>
	/// A ribbon item bound to an add-in setting: known to RDContMgd by its RDID, refreshed from the
	/// setting named by VarName.
	/// </summary>
	public interface IRDRibbonItem
	{
		string RDID { get; set; }

		string VarName { get; set; }

		void GetAllValuesFromRD();
	}
}
