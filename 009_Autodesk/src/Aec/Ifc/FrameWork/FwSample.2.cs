namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwSample
	{
		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pImp = (FwSampleExchanger*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(FwSampleExchanger));
			for (int i = 0; i < sizeof(FwSampleExchanger); i++)
				((byte*)m_pImp)[i] = 0;
		}
	}
}
