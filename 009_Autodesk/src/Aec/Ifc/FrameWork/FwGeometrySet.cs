/*
 * The element list is never null, because every constructor and the Elements setter put an empty
 * list in place of null. Clone builds a new list that holds the same geometry items.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A set of geometry items (IfcGeometricSet).</summary>
	public class FwGeometrySet : FwGeometry
	{
		private IList<FwGeometry> m_elements = new List<FwGeometry>();

		internal unsafe FwGeometrySet(OdDAIObjectId* hOdSet) : base(hOdSet)
		{
			this.GeometryType = enumGeoType.kGeometrySet;
		}

		public FwGeometrySet()
		{
			this.GeometryType = enumGeoType.kGeometrySet;
		}

		public FwGeometrySet(IList<FwGeometry> geolist)
		{
			this.GeometryType = enumGeoType.kGeometrySet;
			// The given list is kept as is, so the caller's later changes show through Elements.
			m_elements = geolist ?? new List<FwGeometry>();
		}

		public FwGeometrySet(FwGeometrySet obj) : base(obj)
		{
			m_elements = new List<FwGeometry>(obj.m_elements);
		}

		public IList<FwGeometry> Elements { get { return m_elements; } set { m_elements = value ?? new List<FwGeometry>(); } }

		public override FwGeometry Clone()
		{
			return new FwGeometrySet(this);
		}
	}
}
