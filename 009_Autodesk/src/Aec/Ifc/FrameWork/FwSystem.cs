using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A system is an assemblage or combination of functionally related elements to serve a common purpose.
	/// </summary>
	public class FwSystem : FwGroup
	{

		#region Fields
		/// <summary>
		/// Services Buildings
		/// </summary>
		private IList<FwSpatialElementBase> m_listServicesBuildings;
		#endregion

		#region Constructors
		internal unsafe FwSystem(OdDAIObjectId * hOdSystem)
			: base(hOdSystem)
		{
			bool completed = false;
			try
			{
				// Created before any caller can read ServicesBuidlings, so the list is never null
				// after construction.
				m_listServicesBuildings = new List<FwSpatialElementBase>();
				completed = true;
			}
			finally
			{
				// dispose if constructing failed
				if (!completed)
				{
					// Releases what the base constructor acquired, since a constructor that throws
					// leaves the caller nothing to dispose.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FwSystem(ref string globalId, ref string name)
			: base(ref globalId, ref name)
		{
			bool completed = false;
			try
			{
				m_listServicesBuildings = new List<FwSpatialElementBase>();
				completed = true;
			}
			finally
			{
				// dispose if constructing failed
				if (!completed)
				{
					base.Dispose(true);
				}
			}
		}
		#endregion

		//-------------------------------------------------
		// Public Property functions
		//-------------------------------------------------
		#region Public Properties

        /// <summary>
        /// Service Buildings
        /// </summary>
        public IList<FwSpatialElementBase> ServicesBuidlings
        {
            get
            {
                // Returns the live list, not a copy; callers add and remove served buildings
                // through it.
                return m_listServicesBuildings;
            }
        }
		#endregion

		//-------------------------------------------------
		// Private functions
		//-------------------------------------------------
		#region Private Methods
		private void Initialize()
		{
			m_listServicesBuildings = new List<FwSpatialElementBase>();
		}

		private void Destroy()
		{
			// Null entries are skipped because the list accepts nulls from callers.
			foreach (FwSpatialElementBase obj in m_listServicesBuildings)
			{
				if (obj != null)
				{
					((IDisposable)obj).Dispose();
				}
			}
			// Cleared after disposal so no disposed building stays reachable through this system.
			m_listServicesBuildings.Clear();

			// Keeps this object reachable until the loop above has finished.
			GC.KeepAlive(this);
		}
		#endregion
	}
}
