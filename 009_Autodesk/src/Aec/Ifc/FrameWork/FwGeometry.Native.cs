namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwGeometry
	{
		/// <summary>
		/// Creates the presentation style list and allocates the native object this wrapper owns
		/// (zeroed storage of its size; the native half, absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_presentationStyles = new System.Collections.Generic.List<FwPresentationStyle>();
			m_pOdGeometryImp = (de*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(de));
			for (int i = 0; i < sizeof(de); i++)
				((byte*)m_pOdGeometryImp)[i] = 0;
		}
		/// <summary>The step line number of the native entity this wrapper is attached to (native half).</summary>
		public unsafe ulong GetOdIfcLineNumber()
		{
			return Module1.GetOdIfcLineNumber(m_pOdGeometryImp);
		}


		/// <summary>
		/// Writes the geometry to the IFC model through the native writer, whose file must be open;
		/// subclasses first build their own attributes.
		/// </summary>
		public virtual void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwGeometryException(1001, new object[] { GetType().Name });
		}

		/// <summary>Reads the geometry from its native entity (once).</summary>
		public virtual void Retrieve()
		{
			if (!HasOdIfcHandle())
				throw new FwGeometryException(1007, new object[] { GetType().Name });
			m_bIsRetrieved = true;
		}

		/// <summary>Copies the handle of the attached native entity into the caller's buffer (native half).</summary>
		private unsafe void GetOdHandle(OdDAIObjectId* handle)
		{
			Module1.GetOdHandle(m_pOdGeometryImp, handle);
		}

		/// <summary>Finalizer path: managed members may already be gone, so nothing managed is touched here.</summary>
		private void AfterReleaseUnmanaged()
		{
		}
	}
}
