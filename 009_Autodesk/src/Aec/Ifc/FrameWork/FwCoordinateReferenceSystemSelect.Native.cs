namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwCoordinateReferenceSystemSelect
	{
		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		protected virtual unsafe void Initialize()
		{
			m_pOdImp = (de*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(de));
			for (int i = 0; i < sizeof(de); i++)
				((byte*)m_pOdImp)[i] = 0;
		}

		/// <summary>Wraps a coordinate reference system (or context) already in the IFC model.</summary>
		protected unsafe FwCoordinateReferenceSystemSelect(OdDAIObjectId* hOdId)
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
			Module1.AttachObject(m_pOdImp, hOdId);
			m_stepId = Module1.GetOdIfcLineNumber(m_pOdImp);
		}
	}
}
