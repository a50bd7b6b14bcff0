namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// The framework's settings for one export: the comparison precision of geometry and the unit
	/// converter from drawing units to the IFC file's units.
	/// </summary>
	public class FwConfigurator
	{
		private static FwConfigurator m_Instance = null;

		private double m_precision = 1e-6;
		private FwUnitConverter m_unitConverter;

		private FwConfigurator() { }

		public static FwConfigurator GetInstance()
		{
			if (m_Instance == null)
				m_Instance = new FwConfigurator();
			return m_Instance;
		}

		public double Precision { get { return m_precision; } set { m_precision = value; } }

		public FwUnitConverter UnitConverter { get { return m_unitConverter; } set { m_unitConverter = value; } }
	}
}
