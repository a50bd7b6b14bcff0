namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwDistanceExpression
	{
		/// <summary>
		/// Copy constructor (Clone): the same distances, with a native object of its own.
		/// </summary>
		public FwDistanceExpression(FwDistanceExpression obj)
			: this(obj.m_distanceAlong, obj.m_offsetLateral, obj.m_offsetVertical, obj.m_offsetLongitudinal, obj.m_alongHorizontal)
		{
		}

		/// <summary>
		/// Allocates the native object this wrapper owns (zeroed storage of its size; the native half,
		/// absent here, gives it its state).
		/// </summary>
		private unsafe void Initialize()
		{
			m_pOdGeometryImp = (de*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(de));
			for (int i = 0; i < sizeof(de); i++)
				((byte*)m_pOdGeometryImp)[i] = 0;
		}
	}
}
