/*
 * Face geometry holding its list of bounds. The loading and list constructors set the face
 * geometry type, but the copy constructor does not set it itself.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A face bounded by loops (IfcFace).</summary>
	public class FwFace : FwGeometry
	{
		private IList<FwFaceBound> m_bounds = new List<FwFaceBound>();

		internal unsafe FwFace(OdDAIObjectId* hOdFace) : base(hOdFace)
		{
			this.GeometryType = enumGeoType.kFace;
		}

		public FwFace(IList<FwFaceBound> bounds)
		{
			// A null list becomes an empty one, so Bounds is never null.
			m_bounds = bounds ?? new List<FwFaceBound>();
			this.GeometryType = enumGeoType.kFace;
		}

		public FwFace(FwFace obj) : base(obj)
		{
			// The copy gets a new list that holds the same bound objects.
			m_bounds = new List<FwFaceBound>(obj.m_bounds);
		}

		public IList<FwFaceBound> Bounds { get { return m_bounds; } }

		public override FwGeometry Clone()
		{
			return new FwFace(this);
		}
	}
}
