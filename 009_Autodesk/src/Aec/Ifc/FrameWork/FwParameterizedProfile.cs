using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A profile given by parameters (IfcParameterizedProfileDef) at a position; each kind gives its outline
	/// as corner points with the radius at each corner.
	/// </summary>
	public abstract class FwParameterizedProfile : FwProfile
	{
		/// <summary>The outline of a parameterized profile: its corner points and the radius at each.</summary>
		public class FwPointRadiusList
		{
			public List<FwPoint> m_PointList;
			public double[] m_RadiusList;
		}

		protected FwCoordinate m_position;

		protected unsafe FwParameterizedProfile(OdDAIObjectId* hOdProfile) : base(hOdProfile)
		{
		}

		protected FwParameterizedProfile(FwParameterizedProfile obj) : base(obj)
		{
			m_position = obj.m_position;
		}

		protected FwParameterizedProfile(enumProfileType type, FwCoordinate position) : base(type)
		{
			m_position = position;
		}

		public FwCoordinate Position { get { return m_position; } set { m_position = value; } }

		public abstract FwPointRadiusList GetPointRadius();
	}
}
