namespace Acad
{
	/// <summary>
	/// Native status codes of the host's native API as the module's native half returns them;
	/// the values match the managed Autodesk.AutoCAD.Runtime.ErrorStatus.
	/// </summary>
	internal enum ErrorStatus
	{
		eOk = 0
	}
}
