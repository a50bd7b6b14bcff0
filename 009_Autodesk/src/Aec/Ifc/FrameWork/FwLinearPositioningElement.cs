/*
 * Abstract positioning element whose own state is an axis curve, which can be set freely; it is
 * created only through a protected native-id constructor. Its dispose path sets a once-only flag,
 * then disposes the base in a finally. The axis curve itself is not disposed here.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwLinearPositioningElement: FwPositioningElementBase
	{
		private FwCurve m_axis;
		private bool m_alreadyDisposed;
		private void DisposeManaged()
		{
			if (!m_alreadyDisposed) {
				m_alreadyDisposed = true;
			}
		}

        public FwCurve Axis
		{
			get
			{
				return m_axis;
			}
			set
			{
				m_axis = value;
			}
		}

		protected unsafe FwLinearPositioningElement(OdDAIObjectId *hOdLinearPositioningElement): base(hOdLinearPositioningElement)
		{			
		}

		private void Initialize()
		{
		}

		private void Destroy()
		{			
		}
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_alreadyDisposed) {
						m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
