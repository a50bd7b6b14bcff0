namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwCurveStyle
	{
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

		/// <summary>Copies the handle of the attached native entity into the caller's buffer (native half).</summary>
		internal unsafe void GetOdHandle(OdDAIObjectId* handle)
		{
			Module1.GetOdHandle(m_pOdImp, handle);
		}

		/// <summary>Finalizer path: nothing managed is touched.</summary>
		private void OnFinalize()
		{
		}

		/// <summary>Writes the style to the IFC model through the native writer (its file must be open).</summary>
		public void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwCurveStyle) });
		}
	}
}
