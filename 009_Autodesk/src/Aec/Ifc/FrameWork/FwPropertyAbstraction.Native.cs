namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwPropertyAbstraction
	{
		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdImp = (OdIfcPropertyAbstraction*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(OdIfcPropertyAbstraction));
			for (int i = 0; i < sizeof(OdIfcPropertyAbstraction); i++)
				((byte*)m_pOdImp)[i] = 0;
		}
		/// <summary>The step line number of the native entity this wrapper is attached to (native half).</summary>
		public unsafe ulong GetOdIfcLineNumber()
		{
			return Module1.GetOdIfcLineNumber(m_pOdImp);
		}

		/// <summary>Finalizer path: nothing managed is touched.</summary>
		private void OnFinalize()
		{
		}
	}
}
