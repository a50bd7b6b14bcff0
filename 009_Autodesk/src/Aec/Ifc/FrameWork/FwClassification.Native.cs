namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwClassification
	{
		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdImp = (MyClassification*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(MyClassification));
			for (int i = 0; i < sizeof(MyClassification); i++)
				((byte*)m_pOdImp)[i] = 0;
		}
	}
}
