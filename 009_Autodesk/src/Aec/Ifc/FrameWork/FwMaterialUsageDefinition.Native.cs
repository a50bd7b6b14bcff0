using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwMaterialUsageDefinition : FwMaterialSelect
	{
		bool FwMaterialSelect.HasOdIfcHandle()
		{
			return HasOdIfcHandle();
		}

		/// <summary>
		/// Loading constructor: a wrapper attached to the native usage entity with this id.
		/// </summary>
		internal unsafe FwMaterialUsageDefinition(OdDAIObjectId* hOdId)
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
			Module1.AttachObject(m_pOdUsageImp, hOdId);
		}

		/// <summary>
		/// Attaches the owned native usage object to the given id.
		/// </summary>
		internal unsafe void SetIfcHandle(OdDAIObjectId hId)
		{
			Module1.AttachObject(m_pOdUsageImp, &hId);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdUsageImp = (OdIfcMaterialUsageDefinition*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(OdIfcMaterialUsageDefinition));
			for (int i = 0; i < sizeof(OdIfcMaterialUsageDefinition); i++)
				((byte*)m_pOdUsageImp)[i] = 0;
		}
	
		/// <summary>Finalizer path: nothing managed is touched.</summary>
		private void OnFinalize()
		{
		}
	}
}
