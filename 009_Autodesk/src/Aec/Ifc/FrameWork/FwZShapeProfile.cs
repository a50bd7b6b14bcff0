/*
 * Describes a Z-shaped profile by depth, flange width, web thickness, flange thickness and two
 * corner radii, and turns these into eight corner points, each with its own radius. The four
 * dimensions are read-only after construction, while the two radii can also be changed through
 * their setters. Values given to the full constructor or to a radius setter are clamped so that
 * negatives become zero.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwZShapeProfile : FwParameterizedProfile
	{
		private double m_depth;

		private double m_flangeWidth;

		private double m_webThickness;

		private double m_flangeThickness;

		/// <summary>
		/// Radius used at the two web-to-flange corners, point slots 3 and 7.
		/// </summary>
		private double m_filletRadius;

		/// <summary>
		/// Radius used at the inner corners of the two flange tips, point slots 2 and 6.
		/// </summary>
		private double m_edgeRadius;

		public double Depth => m_depth;

		public double FlangeWidth => m_flangeWidth;

		public double WebThickness => m_webThickness;

		public double FlangeThickness => m_flangeThickness;

		public double FilletRadius
		{
			get
			{
				return m_filletRadius;
			}
			set
			{
				m_filletRadius = ((value < 0) ? (0.0) : value);
			}
		}

		public double EdgeRadius
		{
			get
			{
				return m_edgeRadius;
			}
			set
			{
				m_edgeRadius = ((value < 0) ? (0.0) : value);
			}
		}

		public unsafe FwZShapeProfile(OdDAIObjectId* hOdProfile)
			: base(hOdProfile)
		{
			bool constructed = false;
			try
			{
				Initialize();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public FwZShapeProfile(FwZShapeProfile obj)
			: base(obj)
		{
			bool constructed = false;
			try
			{
				// Initialize runs first so the class type is set; the six values are then copied
				// without clamping, which keeps the source's already clamped values.
				Initialize();
				m_depth = obj.m_depth;
				m_flangeWidth = obj.m_flangeWidth;
				m_webThickness = obj.m_webThickness;
				m_flangeThickness = obj.m_flangeThickness;
				m_filletRadius = obj.m_filletRadius;
				m_edgeRadius = obj.m_edgeRadius;
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public FwZShapeProfile(enumProfileType type, FwCoordinate position, double depth, double flangeWidth, double webThickness, double flangeThickness, double filletRadius, double edgeRadius)
			: base(type, position)
		{
			bool constructed = false;
			try
			{
				Initialize();
				m_depth = ((depth < 0) ? (0.0) : depth);
				m_flangeWidth = ((flangeWidth < 0) ? (0.0) : flangeWidth);
				m_webThickness = ((webThickness < 0) ? (0.0) : webThickness);
				m_flangeThickness = ((flangeThickness < 0) ? (0.0) : flangeThickness);
				m_filletRadius = ((filletRadius < 0) ? (0.0) : filletRadius);
				m_edgeRadius = ((edgeRadius < 0) ? (0.0) : edgeRadius);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public override FwProfile Clone()
		{
			return new FwZShapeProfile(this);
		}

		/// <summary>
		/// Walks the eight corners of the Z outline, centred on the web. Each corner is offset from
		/// the one before it. With web 10, depth 100, flange 50 and flange thickness 20, the points
		/// are (-5,-50), (45,-50), (45,-30), (5,-30), (5,50), (-45,50), (-45,30), (-5,30). Radius
		/// slot i belongs to point i.
		/// </summary>
		public override FwPointRadiusList GetPointRadius()
		{
			FwPointRadiusList fwPointRadiusList = new FwPointRadiusList();
			fwPointRadiusList.m_PointList = new List<FwPoint>();
			fwPointRadiusList.m_RadiusList = new double[8];
			double x = 0.0;
			double y = 0.0;
			// The walk is counter-clockwise, and the closing edge from point 7 back to point 0 is
			// the left face of the web.
			for (int i = 0; i < 8; i++)
			{
				switch (i)
				{
				case 0:
					x += (0.0 - m_webThickness) / 2.0;
					y += (0.0 - m_depth) / 2.0;
					fwPointRadiusList.m_RadiusList[0] = 0.0;
					break;
				case 1:
					x += m_flangeWidth;
					fwPointRadiusList.m_RadiusList[1] = 0.0;
					break;
				case 2:
					y += m_flangeThickness;
					fwPointRadiusList.m_RadiusList[2] = m_edgeRadius;
					break;
				case 3:
					// Steps back by flange width minus web thickness, landing on the right face of
					// the web.
					x -= m_flangeWidth - m_webThickness;
					fwPointRadiusList.m_RadiusList[3] = m_filletRadius;
					break;
				case 4:
					// Climbs the web's right face from the top of the lower flange to the top of
					// the upper flange.
					y += m_depth - m_flangeThickness;
					fwPointRadiusList.m_RadiusList[4] = 0.0;
					break;
				case 5:
					x -= m_flangeWidth;
					fwPointRadiusList.m_RadiusList[5] = 0.0;
					break;
				case 6:
					y -= m_flangeThickness;
					fwPointRadiusList.m_RadiusList[6] = m_edgeRadius;
					break;
				case 7:
					// Mirror of slot 3 on the left side, ending on the web's left face.
					x += m_flangeWidth - m_webThickness;
					fwPointRadiusList.m_RadiusList[7] = m_filletRadius;
					break;
				}
				FwPoint item = new FwPoint(x, y);
				fwPointRadiusList.m_PointList.Add(item);
			}
			GC.KeepAlive(this);
			return fwPointRadiusList;
		}

		private void Initialize()
		{
			m_depth = 0.0;
			m_flangeWidth = 0.0;
			m_webThickness = 0.0;
			m_flangeThickness = 0.0;
			m_filletRadius = 0.0;
			m_edgeRadius = 0.0;
			// Sets the profile's class type, so every constructor, the copy constructor included,
			// marks the object as a Z-shape definition.
			m_classtype = enumProfileClassificationType.kZShapeProfileDef;
		}

		private void Destroy()
		{
		}
	}
}
