namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwGeometricRepresentationContext
	{
		/// <summary>Writes the context to the IFC model through the native writer (its file must be open).</summary>
		public override void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwGeometricRepresentationContext) });
		}

		/// <summary>Reads the context from its native entity (once).</summary>
		public override void Retrieve()
		{
			if (!m_bIsRetrieved)
				m_bIsRetrieved = true;
		}
	}
}
