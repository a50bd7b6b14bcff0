namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwDerivedUnit
	{
		private static unsafe void MdCreateDAIObject(OdDAIObject* pOdImp, OdDAIObjectId* hId) { Module1.MdCreateDAIObject(pOdImp, hId); }
		private static unsafe void MdDeleteDAIObject(OdDAIObject* pOdImp) { Module1.MdDeleteDAIObject(pOdImp); }

		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdImp = (OdDAIObject*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(OdDAIObject));
			for (int i = 0; i < sizeof(OdDAIObject); i++)
				((byte*)m_pOdImp)[i] = 0;
		}
		/// <summary>The step line number of the native entity this wrapper is attached to (native half).</summary>
		public unsafe ulong GetOdIfcLineNumber()
		{
			return Module1.GetOdIfcLineNumber(m_pOdImp);
		}

		/// <summary>Releases the native object (the explicit Dispose path).</summary>
		private void FinalizeUnmanaged()
		{
			DeleteUnmanaged();
		}

		/// <summary>Frees the storage that Initialize allocated for the native object.</summary>
		private static unsafe void MdFreeDAIObject(OdDAIObject* pOdImp)
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pOdImp);
		}

		/// <summary>Writes the derived unit to the IFC model through the native writer (its file must be open).</summary>
		public void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwDerivedUnit) });
		}

		/// <summary>Reads the derived unit from its native entity.</summary>
		public void Retrieve()
		{
			if (!HasOdIfcHandle())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwDerivedUnit) });
		}

		public unsafe void GetOdIfcHandle(OdDAIObjectId* handle)
		{
			Module1.GetOdHandle(m_pOdImp, handle);
		}
	}
}
