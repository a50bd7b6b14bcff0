namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>An instance of a representation map placed at a target (IfcMappedItem).</summary>
	public class FwMappedGeometry : FwGeometry
	{
		private FwRepresentationMap m_mappingSource;
		private FwCoordinate m_mappingTarget;

		internal unsafe FwMappedGeometry(OdDAIObjectId* hOdItem) : base(hOdItem)
		{
			this.GeometryType = enumGeoType.kMappedGeometry;
		}

		public FwMappedGeometry(FwRepresentationMap mappingSource, FwCoordinate mappingTarget)
		{
			m_mappingSource = mappingSource;
			m_mappingTarget = mappingTarget;
			this.GeometryType = enumGeoType.kMappedGeometry;
		}

		public FwMappedGeometry(FwMappedGeometry obj) : base(obj)
		{
			m_mappingSource = obj.m_mappingSource;
			m_mappingTarget = obj.m_mappingTarget;
		}

		public FwRepresentationMap MappingSource { get { return m_mappingSource; } set { m_mappingSource = value; } }
		public FwCoordinate MappingTarget { get { return m_mappingTarget; } set { m_mappingTarget = value; } }

		public override FwGeometry Clone()
		{
			return new FwMappedGeometry(this);
		}
	}
}
