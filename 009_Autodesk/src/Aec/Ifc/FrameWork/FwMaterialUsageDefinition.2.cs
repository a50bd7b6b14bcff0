namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwMaterialUsageDefinition
	{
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
	}
}
