using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// This class manages IfcOccupant object
	/// </summary>
	public class FwOccupant: FwObjectBase 
	{
        /// <summary>
        /// To manage Dispose of member functions
        /// </summary>
        private bool m_alreadyDisposed = false;

        /// <summary>
        /// Organization Name of occupant
        /// </summary>
		private string m_OrgName;

        /// <summary>
        /// Type of occupant
        /// </summary>
		private enumOccupantType m_OccupantType;

		/// <summary>
		/// Wraps an existing occupant. The organization name stays null and the type stays at its
		/// enum default, because nothing here reads them from the model.
		/// </summary>
		public unsafe FwOccupant(OdDAIObjectId *hOdOccupant)
			: base(hOdOccupant)
		{

		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public FwOccupant(ref string globalId, ref string name) : 
			base(ref globalId, ref name)
		{
		}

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
            // Set before returning so that a second Dispose call does no further managed cleanup.
            m_alreadyDisposed = true;
        }

		//-------------------------------------------------
        // Public functions
        //-------------------------------------------------
		public override void Retrieve()
		{
		}

		//-------------------------------------------------
		// Public Property functions
		//-------------------------------------------------

        /// <summary>
        /// Organization Name of Occupant
        /// </summary>
		public string OrgnizationName
		{
			get
			{
				// Null until a value is assigned.
				return m_OrgName;
			}
			set
			{
				m_OrgName = value;
			}
		}

        /// <summary>
        /// Occupant Type value
        /// </summary>
		public enumOccupantType OccupantType
		{
			get
			{
				return m_OccupantType;
			}
			set
			{
				m_OccupantType = value;
			}
		}
		
		//-------------------------------------------------
		// Appending for occupant
		//-------------------------------------------------
		/// <summary>
		/// Library doesn't have appending objects for Occupant and apply. Nothing to do.
		/// </summary>
		/// <param name="objOccupant">Occupant object needs to be assigned. It 's just ignored</param>
		internal override void AppendObject(FwObjectBase objOccupant)
		{
			//Library doesn't have appending for occupant and apply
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
            // True means an explicit Dispose call or a using block, so managed state may still be
            // touched. False means finalization, where only the base cleanup runs.
            if (bIsCalledByGC)
            {
                try
                {
                    // Kept inside the try block so the base cleanup still runs if this step
                    // throws.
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
                // Finalizer path: managed members of this class may already be collected, so only
                // the base class releases its resources.
                base.Dispose(false);
            }
        }
	}
}
