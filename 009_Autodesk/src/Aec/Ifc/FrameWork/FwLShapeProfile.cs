/*
 * Describes an L-shaped cross-section by its depth, width, thickness, corner radii and leg slope,
 * and turns these values into a six-point outline with one rounding radius per point. There are
 * three constructors: one copies another instance, one takes explicit dimensions and clamps
 * negatives to zero, and one takes an OdDAIObjectId pointer. Each constructor calls Initialize
 * before assigning its own values. GetPointRadius reads only the stored dimensions and returns the
 * outline centred on the origin. Clone goes through the copy constructor.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwLShapeProfile : FwParameterizedProfile
    {
        #region Fields
        private double m_depth;
        private double m_width;
        private double m_thickness;
        private double m_filletRadius;
        private double m_edgeRadius;
        /// <summary>
        /// GetPointRadius passes this value straight to Math.Tan, so it is read as radians. A value
        /// of 0 selects the square inner corner.
        /// </summary>
        private double m_legSlope; // r is angle between the inner face of leg adn a line parallel to the leg's centrerline, and placed at a distance d from the centerline. ~Tan(r)

        /// <summary>
        /// The centre-of-gravity values are only stored, copied and clamped; GetPointRadius does
        /// not use them.
        /// </summary>
        private double m_centreOfGravityInX;
        private double m_centreOfGravityInY;
        #endregion
        public FwLShapeProfile(FwLShapeProfile obj)
            : base(obj)
        {
            // If anything in the try block throws, bSuccessed stays false. The finally block then
            // disposes the half-built object before the exception leaves the constructor.
            bool bSuccessed = false;
            try
            {
                // Initialize sets m_classtype to the L-shape value. The assignments below then
                // overwrite its zeros with obj's values.
                Initialize();
                this.m_depth = obj.m_depth;
                this.m_width = obj.m_width;
                this.m_thickness = obj.m_thickness;
                this.m_filletRadius = obj.m_filletRadius;
                this.m_edgeRadius = obj.m_edgeRadius;
                this.m_legSlope = obj.m_legSlope;
                this.m_centreOfGravityInX = obj.m_centreOfGravityInX;
                this.m_centreOfGravityInY = obj.m_centreOfGravityInY;
                // GC.KeepAlive keeps this instance reachable up to this call, so it cannot be
                // finalized while the copy is still running.
                GC.KeepAlive(this);
                bSuccessed = true;
            }
            finally
            {
                if (!bSuccessed) Dispose(true);
            }
        }
        public FwLShapeProfile(enumProfileType type, FwCoordinate coordinate, double depth, double width, double thickness, double filletRadius,double edgeRadius, double legSlope)
            : base(type, coordinate)
        {
            bool bSuccessed = false;
            try
            {
                Initialize();
                // Negative inputs are stored as 0, so a depth of -5 becomes 0. Zero and positive
                // values pass through unchanged.
                m_depth = depth < 0 ? 0 : depth;
                m_width = width < 0 ? 0 : width;
                m_thickness = thickness < 0 ? 0 : thickness;
                m_filletRadius = filletRadius < 0 ? 0 : filletRadius;
                m_edgeRadius = edgeRadius < 0 ? 0 : edgeRadius;
                m_legSlope = legSlope < 0 ? 0 : legSlope;

                bSuccessed = true;
            }
            finally
            {
                if (!bSuccessed) Dispose(true);
            }
        }

        /// <summary>
        /// Nothing here reads dimensions from the pointed-to object, so every dimension stays 0
        /// until a setter changes it. Depth and Thickness have no setter.
        /// </summary>
        public unsafe FwLShapeProfile(OdDAIObjectId* hOdProfile)
            : base(hOdProfile)
        {
            bool bSuccessed = false;
            try
            {
                Initialize();
                bSuccessed = true;
            }
            finally
            {
                if (!bSuccessed) Dispose(true);
            }
        }

        public override FwProfile Clone()
        {
            return new FwLShapeProfile(this);
        }

        /// <summary>
        /// Builds the outline counter-clockwise from the bottom-left corner, centred on the origin;
        /// most cases move x or y from the previous point. The radius is 0 at the three outer
        /// corners, EdgeRadius at the two leg tips and FilletRadius at the inner corner. For width
        /// 100, depth 200, thickness 10 and slope 0 the points are (-50,-100), (50,-100), (50,-90),
        /// (-40,-90), (-40,100), (-50,100).
        /// </summary>
        public override FwParameterizedProfile.FwPointRadiusList GetPointRadius()
        {
            FwParameterizedProfile.FwPointRadiusList list = new FwParameterizedProfile.FwPointRadiusList();
            list.m_PointList = new List<FwPoint>();
            list.m_RadiusList = new double[6];
            double x = 0, y = 0;
            double z = m_legSlope;
            double newX = 0;
            double newY = 0;
            // newX and newY, measured from the bottom-left corner, are where two lines cross. One
            // passes through (width, thickness) with gradient −m, the other through (thickness,
            // depth) with gradient −n. At z = π/4, m equals n, so the division gives infinity or
            // NaN.
            if (z != 0)
            {
                double m = Math.Tan(z);
                double n = Math.Tan(Math.PI / 2 - z);
                double middle = m_width * m;
                newX = (m_thickness + middle - (m_depth + m_thickness * n)) / (m - n);
                newY = middle - newX * m + m_thickness;
            }
            for (int i = 0; i < 6; i++)
            {
                switch (i)
                {
                    case 0:
                        x -= m_width * 0.5;
                        y -= m_depth * 0.5;
                        list.m_RadiusList[i] = 0;
                        break;
                    case 1:
                        x = m_width + x;
                        list.m_RadiusList[i] = 0;
                        break;
                    case 2:
                        y = m_thickness + y;
                        list.m_RadiusList[i] = m_edgeRadius;
                        break;
                    case 3:
                        // Point 3 is the inner corner. With no slope it lies thickness in from the
                        // left edge. With a slope it is (newX − width/2, newY − depth/2).
                        if (m_legSlope == 0)
                            x = x - (m_width - m_thickness);
                        else
                        {
                            x = x - (m_width - newX);
                            y = newY - m_thickness + y;
                        }
                        list.m_RadiusList[i] = m_filletRadius;
                        break;
                    case 4:
                        // Point 4 is set absolutely, not from the previous point, so the top of
                        // the vertical leg stays at x = −width/2 + thickness, y = depth/2 even
                        // when a slope moved point 3.
                        x = 0 - m_width * 0.5 + m_thickness;
                        y = m_depth * 0.5;
                        list.m_RadiusList[i] = m_edgeRadius;
                        break;
                    case 5:
                        x = x - m_thickness;
                        list.m_RadiusList[i] = 0;
                        break;
                    default:
                        break;
                }
                FwPoint p = new FwPoint(x, y);
                list.m_PointList.Add(p);
            }
            GC.KeepAlive(this);
            return list;
        }
        #region Properties

        public double Depth
        {
            get { return m_depth; }
        }
        public double Width
        {
            get { return m_width; }
            // Unlike the other setters, Width stores a negative value as given.
            set { m_width = value; }
        }
        public double Thickness
        {
            get { return m_thickness; }
        }
        public double FilletRadius
        {
            get { return m_filletRadius; }
            set { if (value < 0) m_filletRadius = 0; else m_filletRadius = value; }
        }
        public double EdgeRadius
        {
            get { return m_edgeRadius; }
            set { if (value < 0) m_edgeRadius = 0; else m_edgeRadius = value; }
        }
        public double LegSlope
        {
            get { return m_legSlope; }
            set { if (value < 0) m_legSlope = 0; else m_legSlope = value; }
        }
        public double CentreOfGravityInX
        {
            get { return m_centreOfGravityInX; }
            set { if (value < 0) m_centreOfGravityInX = 0; else m_centreOfGravityInX = value; }
        }
        public double CentreOfGravityInY
        {
            get { return m_centreOfGravityInY; }
            set { if (value < 0) m_centreOfGravityInY = 0; else m_centreOfGravityInY = value; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Because every constructor calls this first, any field a constructor does not assign
        /// stays 0.
        /// </summary>
        private void Initialize()
        {
            m_depth = 0;
            m_width = 0;
            m_thickness = 0;
            m_filletRadius = 0;
            m_edgeRadius = 0;
            m_legSlope = 0;
            m_centreOfGravityInX = 0;
            m_centreOfGravityInY = 0;
            m_classtype = enumProfileClassificationType.kLShapeProfileDef;
        }
        private void Destroy()
        {
        }
        #endregion
    }
}
