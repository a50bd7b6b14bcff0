/*
 * Describes a trapezium profile by bottom width, top width, height and the top edge's offset, and
 * turns these into four corner points for FwParameterizedProfile callers. The dimensions are fixed
 * at construction; negative widths and height become zero, while the offset may be negative.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwTrapeziumProfile : FwParameterizedProfile
	{
		protected double m_bottomXDim;

		protected double m_topXDim;

		protected double m_yDim;

		protected double m_topXOffset;

		public double BottomXDim => m_bottomXDim;

		public double TopXDim => m_topXDim;

		public double YDim => m_yDim;

		public double TopXOffset => m_topXOffset;

		public unsafe FwTrapeziumProfile(OdDAIObjectId* hOdProfile)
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

		/// <summary>
		/// Initialize runs first so the class type is set, and the four dimensions are then copied
		/// from obj.
		/// </summary>
		public FwTrapeziumProfile(FwTrapeziumProfile obj)
			: base(obj)
		{
			bool constructed = false;
			try
			{
				Initialize();
				m_bottomXDim = obj.m_bottomXDim;
				m_topXDim = obj.m_topXDim;
				m_yDim = obj.m_yDim;
				m_topXOffset = obj.m_topXOffset;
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

		public FwTrapeziumProfile(enumProfileType type, FwCoordinate position, double bottomWidth, double topWidth, double height, double topXOffset)
			: base(type, position)
		{
			bool constructed = false;
			try
			{
				Initialize();
				m_bottomXDim = ((bottomWidth < 0) ? (0.0) : bottomWidth);
				m_topXDim = ((topWidth < 0) ? (0.0) : topWidth);
				m_yDim = ((height < 0) ? (0.0) : height);
				// The offset is not clamped; a negative value moves the top-left corner to the
				// left of the bottom-left one.
				m_topXOffset = topXOffset;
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
			return new FwTrapeziumProfile(this);
		}

		public override FwPointRadiusList GetPointRadius()
		{
			double x = 0.0;
			FwPointRadiusList fwPointRadiusList = new FwPointRadiusList();
			fwPointRadiusList.m_PointList = new List<FwPoint>();
			fwPointRadiusList.m_RadiusList = new double[4];
			x = 0.0;
			double y = 0.0;
			// Builds the corners counter-clockwise from bottom-left, centred on the bottom width
			// and on the height. With bottom 100, top 60, height 40 and offset 10 the points are
			// (-50,-20), (50,-20), (20,20), (-40,20), so the top-left corner sits the offset to
			// the right of the bottom-left one. Every radius is zero.
			for (int i = 0; i < 4; i++)
			{
				switch (i)
				{
				case 0:
					x -= m_bottomXDim / 2.0;
					y -= m_yDim / 2.0;
					fwPointRadiusList.m_RadiusList[0] = 0.0;
					break;
				case 1:
					x += m_bottomXDim;
					fwPointRadiusList.m_RadiusList[1] = 0.0;
					break;
				case 2:
					y += m_yDim;
					// Moves back from the bottom-right x by bottom width minus top width minus
					// offset, which lands on the top-right corner.
					x -= m_bottomXDim - m_topXDim - m_topXOffset;
					fwPointRadiusList.m_RadiusList[2] = 0.0;
					break;
				case 3:
					x -= m_topXDim;
					fwPointRadiusList.m_RadiusList[3] = 0.0;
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
			m_bottomXDim = 0.0;
			m_topXDim = 0.0;
			m_yDim = 0.0;
			m_topXOffset = 0.0;
			m_classtype = enumProfileClassificationType.kTrapesiumProfileDef;
		}

		private void Destroy()
		{
		}
	}
}
