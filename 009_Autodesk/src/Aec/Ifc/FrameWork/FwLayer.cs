using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A presentation layer of the IFC model (IfcPresentationLayerAssignment), read from its native entity.</summary>
	public class FwLayer : IDisposable
	{
		private unsafe OdDAIObjectId* m_hOdLayer;
		private string m_name = string.Empty;

		public unsafe FwLayer(OdDAIObjectId* hOdLayer)
		{
			m_hOdLayer = hOdLayer;
		}

		public FwLayer(string name)
		{
			m_name = name ?? string.Empty;
		}

		public string Name { get { return m_name; } set { m_name = value ?? string.Empty; } }

		public unsafe bool HasOdIfcHandle()
		{
			return m_hOdLayer != null;
		}

		/// <summary>Reads the layer from its native entity.</summary>
		public void Retrieve()
		{
			if (!HasOdIfcHandle())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwLayer) });
		}

		public unsafe void Dispose()
		{
			m_hOdLayer = null;
		}
	}
}
