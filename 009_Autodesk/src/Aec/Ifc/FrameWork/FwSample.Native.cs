/*
 * Allocates the native exchanger a sample wraps and declares its native entry points: a delete, a
 * test for a handle, and a get and set of an IfcRoot handle. These entry points take the exchanger
 * pointer that Initialize stores in m_pImp.
 */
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
			// AllocHGlobal leaves the memory uncleared, so the loop below zeroes every byte.
			m_pImp = (FwSampleExchanger*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(FwSampleExchanger));
			for (int i = 0; i < sizeof(FwSampleExchanger); i++)
				((byte*)m_pImp)[i] = 0;
		}

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "SafeDeleteNativeHandle", ExactSpelling = true)]
		private static extern unsafe void SafeDeleteNativeHandle(FwSampleExchanger* pImp);

		/// <summary>
		/// This one-argument SampleGetHnd overload binds to the SampleHasHnd export; U1 reads the
		/// returned bool as a single byte.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "SampleHasHnd", ExactSpelling = true)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private static extern unsafe bool SampleGetHnd(FwSampleExchanger* pImp);

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "SampleGetHnd", ExactSpelling = true)]
		private static extern unsafe void SampleGetHnd(FwSampleExchanger* pImp, IfcRoot_Hnd* hRoot);

		[System.Runtime.InteropServices.DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "SampleSetHnd", ExactSpelling = true)]
		private static extern unsafe void SampleSetHnd(FwSampleExchanger* pImp, IfcRoot_Hnd* hRoot);
	}
}
