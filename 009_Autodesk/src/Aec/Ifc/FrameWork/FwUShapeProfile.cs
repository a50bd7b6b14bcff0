/*
 * Describes a U-shaped channel by its depth, flange width, web and flange thickness, corner radii
 * and flange slope, and turns these values into an eight-point outline with one rounding radius
 * per point. There are three constructors: one copies another instance, one takes explicit
 * dimensions and clamps negatives to zero, and one takes an OdDAIObjectId pointer. All three call
 * Initialize before assigning anything. GetPointRadius reads only the stored dimensions and
 * returns the outline centred on the origin, with the web on the left and the opening facing +x.
 * Clone reuses the copy constructor.
 */
using System;
using System.Collections.Generic;
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwUShapeProfile : FwParameterizedProfile
    {
        #region Fielders
        private double m_depth;//height of the web measured along the y-axis
        private double m_flangeWidth;
        private double m_webThickness;
        private double m_flangeThickness;
        private double m_filletRadius;
        private double m_edgeRadius;
        /// <summary>
        /// GetPointRadius multiplies this value by π/180 before Math.Tan, so it is read as degrees.
        /// A value of 0 keeps every inner flange face horizontal.
        /// </summary>
        private double m_flangeSlope;//determines the angle between flange's inner surface and the horizontal plane

        /// <summary>
        /// This value is only stored, copied and clamped; GetPointRadius ignores it.
        /// </summary>
        private double m_centreOfGravityInX;
        #endregion
        public FwUShapeProfile(FwUShapeProfile obj)
            : base(obj)
        {
            // A failure during setup leaves bSuccessed false, so the finally block disposes the
            // partly built object before the exception propagates.
            bool bSuccessed = false;
            try
            {
                Initialize();
                this.m_depth = obj.m_depth;
                this.m_flangeWidth = obj.m_flangeWidth;
                this.m_webThickness = obj.m_webThickness;
                this.m_flangeThickness = obj.m_flangeThickness;
                this.m_filletRadius = obj.m_filletRadius;
                this.m_edgeRadius = obj.m_edgeRadius;
                this.m_flangeSlope = obj.m_flangeSlope;
                this.m_centreOfGravityInX = obj.m_centreOfGravityInX;
                GC.KeepAlive(this);
                bSuccessed = true;
            }
            finally
            {
                if (!bSuccessed) Dispose(true);
            }
        }
        public FwUShapeProfile(enumProfileType type, FwCoordinate position, double depth, double flangeWidth,double webThickness, double flangeThickness, double filletRadius, double edgeRadius,double flangeSlope)
            :base(type,position)
        {
            bool bSuccessed = false;
            try
            {
                Initialize();
                // Each negative argument becomes 0, so a webThickness of -3 is stored as 0.
                m_depth = depth<0 ? 0 : depth;
                m_flangeWidth = flangeWidth<0 ? 0 : flangeWidth;
                m_webThickness = webThickness<0 ? 0 : webThickness;
                m_flangeThickness = flangeThickness<0 ? 0 : flangeThickness;
                m_filletRadius = filletRadius < 0 ? 0 : filletRadius;
                m_edgeRadius = edgeRadius < 0 ? 0 : edgeRadius;
                m_flangeSlope = flangeSlope < 0 ? 0 : flangeSlope;

                bSuccessed = true;
            }
            finally
            {
                if (!bSuccessed) Dispose(true);
            }
        }
        /// <summary>
        /// Nothing here reads dimensions from the pointed-to object, so every dimension stays 0.
        /// Only FilletRadius, EdgeRadius, FlangeSlope and CentreOfGravityInX have setters.
        /// </summary>
        public unsafe FwUShapeProfile(OdDAIObjectId* hOdProfile)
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
            return new FwUShapeProfile(this);
        }
        /// <summary>
        /// Walks the outline counter-clockwise from the bottom-left corner: the bottom edge, up the
        /// lower flange tip, in along the lower flange, up the web's inner face, out along the
        /// upper flange, then the top edge. The radius is 0 at the four outer corners, FilletRadius
        /// where the flanges meet the web and EdgeRadius at the flange tips. For depth 200, flange
        /// width 80, web 8, flange 12 and slope 0 the points are (-40,-100), (40,-100), (40,-88),
        /// (-32,-88), (-32,88), (40,88), (40,100), (-40,100).
        /// </summary>
        public override FwParameterizedProfile.FwPointRadiusList GetPointRadius()
        {
            FwParameterizedProfile.FwPointRadiusList list = new FwParameterizedProfile.FwPointRadiusList();
            list.m_PointList = new List<FwPoint>();
            list.m_RadiusList = new double[8];
            double w = 0,h = 0;
            double dev = 0;
            double dDeviationX = 0;
            double flangeSlopeInRad = m_flangeSlope;
            // dDeviationX is the tangent of the slope, the rise of the inner flange face per unit
            // of horizontal run. It stays 0 for a flat flange.
            if (flangeSlopeInRad != 0)
                dDeviationX = Math.Tan(flangeSlopeInRad * (Math.PI / 180));
            for (int i = 0; i < 8; i++)
            {
                switch (i)
                {
                    case 0:
                        w -= m_flangeWidth * 0.5;
                        h -= m_depth * 0.5;
                        list.m_RadiusList[i] = 0;
                        break;
                    case 1:
                        w += m_flangeWidth;
                        list.m_RadiusList[i] = 0;
                        break;
                    case 2:
                        // dev means something different in each case. Here it is half the flange
                        // width times the tangent, so the flange thickness is taken at mid-flange
                        // and the tip sits that much lower.
                        if (m_flangeSlope != 0)
                            dev = m_flangeWidth * (dDeviationX * 0.5);
                        else
                            dev = 0;
                        h = m_flangeThickness - dev + h;
                        list.m_RadiusList[i] = m_edgeRadius;
                        break;
                    // Moving in to the web raises h by the full flange width times the tangent.
                    // With flange width 80, flange 12, depth 200 and tangent k, the tip is at y =
                    // −88 − 40k and point 3 at y = −88 + 40k.
                    case 3:
                        dev = m_flangeWidth;
                        w = w - (dev - m_webThickness);
                        if (m_flangeSlope != 0)
                            h = dev * dDeviationX + h;
                        list.m_RadiusList[i] = m_filletRadius;
                        break;
                    // The inner web height subtracts both flange thicknesses and one full rise,
                    // mirroring points 2 and 3. In the same example, point 4 is at y = 88 − 40k
                    // and point 5 at y = 88 + 40k, so the outline stays symmetric about y = 0.
                    case 4:
                        if (m_flangeSlope != 0)
                            dev = m_flangeWidth * dDeviationX;
                        else
                            dev = 0;
                        h = m_depth - (m_flangeThickness * 2) - dev + h;
                        list.m_RadiusList[i] = m_filletRadius;
                        break;
                    case 5:
                        dev = m_flangeWidth;
                        w = dev * 0.5;
                        if (m_flangeSlope != 0)
                            h = dev * dDeviationX + h;
                        list.m_RadiusList[i] = m_edgeRadius;
                        break;
                    case 6:
                        // Points 6 and 7 close the outline along the top edge. The list ends at x
                        // = −flangeWidth/2 without repeating point 0.
                        h = m_depth * 0.5;
                        list.m_RadiusList[i] = 0;
                        break;
                    case 7:
                        w -= m_flangeWidth;
                        list.m_RadiusList[i] = 0;
                        break;
                    default:
                        break;
                }
                FwPoint p = new FwPoint(w, h);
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
        public double FlangeWidth
        {
            get { return m_flangeWidth; }
        }
        public double WebThickness
        {
            get { return m_webThickness; }
        }
        public double FlangeThickness
        {
            get { return m_flangeThickness; }
        }
        public double FilletRadius
        {
            get { return m_filletRadius; }
            set { if (value <0) m_filletRadius = 0; else m_filletRadius = value; }
        }
        public double EdgeRadius
        {
            get { return m_edgeRadius; }
            set { if (value<0) m_edgeRadius = 0; else m_edgeRadius = value; }
        }
        public double FlangeSlope
        {
            get { return m_flangeSlope; }
            set { if (value<0) m_flangeSlope = 0; else m_flangeSlope = value; }
        }
        public double CentreOfGravityInX
        {
            get { return m_centreOfGravityInX; }
            set { if (value < 0) m_centreOfGravityInX = 0; else m_centreOfGravityInX = value; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Because every constructor calls this first, any field a constructor does not assign
        /// stays 0, and m_classtype is set to kUShapeProfileDef.
        /// </summary>
        private void Initialize()
        {
            m_depth = 0;
            m_flangeWidth = 0;
            m_webThickness = 0;
            m_flangeThickness = 0;
            m_filletRadius = 0;
            m_edgeRadius = 0;
            m_flangeSlope = 0;
            m_centreOfGravityInX = 0;
            m_classtype = enumProfileClassificationType.kUShapeProfileDef;
        }
        private void Destroy()
        {
        }
        #endregion
    }
}
