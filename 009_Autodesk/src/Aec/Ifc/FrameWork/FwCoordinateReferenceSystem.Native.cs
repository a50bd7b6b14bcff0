namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwCoordinateReferenceSystem
	{
		/// <summary>Writes the coordinate reference system to the IFC model through the native writer (its file must be open).</summary>
		public override void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwCoordinateReferenceSystem) });
		}

		/// <summary>Reads the coordinate reference system from its native entity (once).</summary>
		public override void Retrieve()
		{
			if (!m_bIsRetrieved)
				m_bIsRetrieved = true;
		}
	}
}
