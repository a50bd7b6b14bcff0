/*
 * A box solid whose three lengths are set at construction and only read afterwards. It can wrap a
 * native entity, be built from sizes and a placement, or be copied by Clone.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A box of the given sizes at a position (IfcBlock).</summary>
	public class FwBlock : FwPrimitiveSolid
	{
		private double m_xLength;
		private double m_yLength;
		private double m_zLength;

		/// <summary>
		/// Wrapping a native entity leaves all three lengths at zero and BlockType at its default
		/// value.
		/// </summary>
		internal unsafe FwBlock(OdDAIObjectId* hOdBlock) : base(hOdBlock)
		{
			this.GeometryType = enumGeoType.kBlock;
		}

		public FwBlock(double xLength, double yLength, double zLength, FwCoordinate position) : base(position)
		{
			m_xLength = xLength;
			m_yLength = yLength;
			m_zLength = zLength;
			this.GeometryType = enumGeoType.kBlock;
		}

		public FwBlock(FwBlock obj) : base(obj)
		{
			m_xLength = obj.m_xLength;
			m_yLength = obj.m_yLength;
			m_zLength = obj.m_zLength;
			BlockType = obj.BlockType;
		}

		/// <summary>A block proper or a bounding box.</summary>
		public enumBlockType BlockType { get; set; }

		public double XLength { get { return m_xLength; } }
		public double YLength { get { return m_yLength; } }
		public double ZLength { get { return m_zLength; } }

		public override FwGeometry Clone()
		{
			return new FwBlock(this);
		}
	}
}
