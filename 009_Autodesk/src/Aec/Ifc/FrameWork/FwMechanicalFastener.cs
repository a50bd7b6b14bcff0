
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Mechanical fasteners join items or parts. Mechanical fasteners are physically weak in comparison with connectors, which are structurally strong.
	/// </summary>
	public class FwMechanicalFastener: FwFastener
	{
		/// <summary>
		/// Nominal diameter
		/// </summary>
		private double m_nominalDiameter;
		
		/// <summary>
		/// Nominal length
		/// </summary>
		private double m_nominalLength;

		internal unsafe FwMechanicalFastener(OdDAIObjectId* hOdHandle)
			: base(hOdHandle)
		{
			// Set only after every field is initialised; the finally block reads it to tell a
			// normal exit from an exception.
			bool completed = false;
			try
			{
				// -1.0 marks the optional diameter as unset, since 0 could be a real value. Any
				// reader of NominalDiameterOpt must treat a negative value as absent.
				m_nominalDiameter = -1.0;
				m_nominalLength = -1.0;
				completed = true;
			}
			finally
			{
				// dispose if constructing failed
				if (!completed)
				{
					// A constructor that throws hands no object to the caller, so whatever the
					// base constructor acquired must be released here or it is never released.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Construct Element
		/// </summary>
		public FwMechanicalFastener(ref string globalId, ref string name)
			: base(ref globalId, ref name)
		{
			bool completed = false;
			try 
			{
				// Same unset marker as the handle constructor, so both ways of building give the
				// same defaults.
				m_nominalDiameter = -1.0;
				m_nominalLength = -1.0;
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

		//-------------------------------------------------
		// Public Property functions
		//-------------------------------------------------
		/// <summary>
		/// Nominal diameter
		/// </summary>
		public double NominalDiameterOpt
		{
			// Returns -1.0 until a value is assigned.
			get
			{
				return m_nominalDiameter;
			}
			// Stored as given with no range check, so a negative value reads back as unset.
			set
			{
				m_nominalDiameter = value;
			}
		}

		/// <summary>
		/// Nominal length
		/// </summary>
		public double NominalLengthOpt
		{
			get
			{
				return m_nominalLength;
			}
			set
			{
				m_nominalLength = value;
			}
		}
		//-------------------------------------------------
		// Private functions
		//-------------------------------------------------
		private void Initialize()
		{
			m_nominalDiameter = -1.0;
			m_nominalLength = -1.0;

		}
	}
}
