namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>Numbered framework errors.</summary>
	public enum enumFWError
	{
		TypeMismatch = 1011
	}
}
