namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwPerson
	{
		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdImp = (de*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(de));
			for (int i = 0; i < sizeof(de); i++)
				((byte*)m_pOdImp)[i] = 0;
		}

		/// <summary>Finalizer path: releases the native object, touching no managed member.</summary>
		private void ReleaseUnmanagedResources()
		{
			DeleteUnmanaged();
		}
	}
}
