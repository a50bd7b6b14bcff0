using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Zone derived from system. An arbitrary subset of a system may be defined for some purpose other than in support of one of the normal types of building system, such as heating or lighting.
	/// </summary>
	public class FwZone: FwSystem
	{
        /// <summary>
        /// To manage Dispose of member functions
        /// </summary>
        private bool m_alreadyDisposed = false;
		#region Constructors
		/// <summary>
		/// Wraps an existing zone and uses the system's handle constructor, so the served-buildings
		/// list starts empty.
		/// </summary>
		public unsafe FwZone(OdDAIObjectId *hOdzone)
			: base(hOdzone)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="globalid">GlobalId of the object</param>
		/// <param name="name">Name of the object</param>
		public FwZone(ref string globalid, ref string name)
			: base(ref globalid, ref name)
		{
		}
		#endregion
		//-------------------------------------------------
		// Destructor related(Dispose pattern)
		//-------------------------------------------------
        private void DisposeManaged()
        {
			// if Dispose() called twice, just return
            if (m_alreadyDisposed)
            {
                return;
            }
            // Set before returning so that repeated Dispose calls are no-ops here.
            m_alreadyDisposed = true;
        }

		//-------------------------------------------------
		// Private functions
		//-------------------------------------------------
		private void Initialize()
		{
		}

		private void Destroy()
		{
		}

        /// <summary>
        /// Dispose implementation with bIsCalledByGC
        /// </summary>
        /// <param name="bIsCalledByGC">If true, Dispose is called by explicit "using" or "Dispose()"</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bIsCalledByGC)
        {
            // True means an explicit Dispose call; false means the finalizer, which must not touch
            // managed members.
            if (bIsCalledByGC)
            {
                try
                {
                    // Done inside the try block so the base cleanup in the finally block always
                    // runs.
                    DisposeManaged();
                }
                finally
                {
                    // call parent's Dispose() in "finally" block
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: only the base class cleanup runs.
                base.Dispose(false);
            }
        }
	}
}
