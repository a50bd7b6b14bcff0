namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwMaterialList : FwMaterialSelect
	{
		bool FwMaterialSelect.HasOdIfcHandle()
		{
			return HasOdIfcHandle();
		}

		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdImp = (OdIFCMaterialList*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(OdIFCMaterialList));
			for (int i = 0; i < sizeof(OdIFCMaterialList); i++)
				((byte*)m_pOdImp)[i] = 0;
		}
	
		/// <summary>Finalizer path: nothing managed is touched.</summary>
		private void OnFinalize()
		{
		}
	}
}
