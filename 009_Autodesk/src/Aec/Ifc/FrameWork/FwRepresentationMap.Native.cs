namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwRepresentationMap
	{
		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_odpRepresentationMapImp = (de*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(de));
			for (int i = 0; i < sizeof(de); i++)
				((byte*)m_odpRepresentationMapImp)[i] = 0;
		}
		/// <summary>The step line number of the native entity this wrapper is attached to (native half).</summary>
		public unsafe ulong GetOdIfcLineNumber()
		{
			return Module1.GetOdIfcLineNumber(m_odpRepresentationMapImp);
		}

		/// <summary>Writes the representation map to the IFC model through the native writer (its file must be open).</summary>
		public virtual void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
		}

		/// <summary>Reads the representation map from its native entity.</summary>
		public virtual unsafe void Retrieve()
		{
			if (!Module1.HasObject(m_odpRepresentationMapImp))
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
		}

		/// <summary>Copies the handle of the attached native entity into the caller's buffer (native half).</summary>
		internal unsafe void GetOdHandle(OdDAIObjectId* handle)
		{
			Module1.GetOdHandle(m_odpRepresentationMapImp, handle);
		}

		/// <summary>Finalizer path: nothing managed is touched.</summary>
		private void OnFinalize()
		{
		}
	}
}
