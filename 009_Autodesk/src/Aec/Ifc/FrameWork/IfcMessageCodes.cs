namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>Codes of the framework's numbered messages (see Utils.GetMessageFromCode).</summary>
	public static class IfcMessageCodes
	{
		/// <summary>Writing an object to the IFC file failed (FwObjectException).</summary>
		public const int MsgGenerateFailed = 2002;

		/// <summary>Warnings were logged while an object was written (the summary warning).</summary>
		public const int MsgEmptyItemWarning = 2005;
	}
}
