namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwMaterialDefinition : FwMaterialSelect
	{
		/// <summary>
		/// Loading constructor: a wrapper attached to the native material entity with this id.
		/// </summary>
		internal unsafe FwMaterialDefinition(OdDAIObjectId* hOdId)
		{
			m_alreadyDisposed = false;
			Initialize();
			Module1.AttachObject(m_pOdImp, hOdId);
		}

		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdImp = (OdIfcMaterialDefinition*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(OdIfcMaterialDefinition));
			for (int i = 0; i < sizeof(OdIfcMaterialDefinition); i++)
				((byte*)m_pOdImp)[i] = 0;
		}
	
		/// <summary>Finalizer path: nothing managed is touched.</summary>
		private void OnFinalize()
		{
		}
	}
}
