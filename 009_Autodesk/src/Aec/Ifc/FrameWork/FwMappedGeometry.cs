/*
 * Holds one placed instance of a representation map, positioned either by a coordinate system
 * target or by a transformation operator made of an origin, optional axes and per-axis scales.
 * Clone builds its copy through the copy constructor.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>An instance of a representation map placed at a target (IfcMappedItem).</summary>
	public class FwMappedGeometry : FwGeometry
	{
		private FwRepresentationMap m_mappingSource;
		private FwCoordinate m_mappingTarget;

		/// <summary>
		/// Loading constructor for a mapped item already in the IFC model; the source map and
		/// target stay unset here.
		/// </summary>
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

		/// <summary>An instance placed by a transformation operator at localOrigin (axes and scales set after).</summary>
		public FwMappedGeometry(FwRepresentationMap mappingSource, FwPoint localOrigin)
		{
			m_mappingSource = mappingSource;
			LocalOrigin = localOrigin;
			this.GeometryType = enumGeoType.kMappedGeometry;
		}

		public FwMappedGeometry(FwMappedGeometry obj) : base(obj)
		{
			// The target coordinate is shared by reference with the original, so changing its
			// location or axes affects both instances.
			m_mappingSource = obj.m_mappingSource;
			m_mappingTarget = obj.m_mappingTarget;
		}

		public FwRepresentationMap MappingSource { get { return m_mappingSource; } set { m_mappingSource = value; } }
		public FwCoordinate MappingTarget { get { return m_mappingTarget; } set { m_mappingTarget = value; } }

		/// <summary>The transformation operator of the instance (IfcCartesianTransformationOperator3DnonUniform).</summary>
		public FwPoint LocalOrigin { get; set; }
		public FwVector Axis1 { get; set; }
		public FwVector Axis2 { get; set; }
		public FwVector Axis3 { get; set; }
		/// <summary>
		/// Scales start at 1.0, so an instance whose scales are never set keeps the map's size
		/// along each axis.
		/// </summary>
		public double Scale1 { get; set; } = 1.0;
		public double Scale2 { get; set; } = 1.0;
		public double Scale3 { get; set; } = 1.0;

		public override FwGeometry Clone()
		{
			return new FwMappedGeometry(this);
		}
	}
}
