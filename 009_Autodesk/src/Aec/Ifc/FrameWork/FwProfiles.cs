/*
 * Defines arbitrary closed, circle and center-line profile objects that own their boundary curves
 * or position coordinate and dispose them along with themselves. Each class follows the same
 * pattern as the geometry classes. Initialize resets the fields and sets m_classtype, the copy
 * constructor behind Clone deep-clones the owned parts, and the other constructors keep the
 * caller's objects as they are. Dispose(true) runs Destroy once before the base disposal. The
 * circle and center-line constructors clamp negative or NaN sizes to zero.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// A profile bounded by one outer curve and any number of inner curves; it owns all of them.
    /// </summary>
    public class FwArbitaryClosedProfile : FwProfile, IDisposable
    {
        protected FwCurve m_outerBoundary;
        /// <summary>
        /// Initialize sets this to an empty list; the three-argument constructor replaces it with
        /// the caller's list, which may be null.
        /// </summary>
        protected IList<FwCurve> m_innerBoundary;	
        bool m_alreadyDisposed = false;

		/// <summary>
		/// Same disposal order as the geometry classes. When disposing is true the children go
		/// first and the base always last, through finally; the finalizer path touches only the
		/// base.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
			}
			else
			{
				try
				{
					StandardDaidispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}

		private void StandardDaidispose()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

        /// <summary>
        /// Deep copy: the outer curve, if any, and each inner curve are cloned, so the two profiles
        /// own separate curves.
        /// </summary>
        public FwArbitaryClosedProfile(FwArbitaryClosedProfile obj)
            : base(obj)
        {
            try
            {
                Initialize();

                if (obj.m_outerBoundary != null)
                {
                    FwCurve copiedOuterCurve = obj.m_outerBoundary;
                    m_outerBoundary = (FwCurve)copiedOuterCurve.Clone();
                }

                // Inner curves are cloned in order; a null entry in the source list throws here
                // and goes to the catch.
                foreach (FwCurve innerCurve in obj.m_innerBoundary)
                {
                    m_innerBoundary.Add((FwCurve)innerCurve.Clone());
                }

                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The inner list stays the empty list created by Initialize, and the outer curve is owned
        /// without copying.
        /// </summary>
        public FwArbitaryClosedProfile(enumProfileType type, FwCurve outerbound)
            : base(type)
        {
            try
            {
                Initialize();
                m_outerBoundary = outerbound;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public FwArbitaryClosedProfile(enumProfileType type, FwCurve outerbound, IList<FwCurve> innerbound)
            : base(type)
        {
            try
            {
                Initialize();
                m_outerBoundary = outerbound;
                // The caller's list is stored as it is; disposing this profile disposes its curves
                // and clears it unless it is read-only.
                m_innerBoundary = innerbound;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// After this constructor the outer boundary stays null and the inner list stays empty.
        /// </summary>
        public unsafe FwArbitaryClosedProfile(OdDAIObjectId* hOdProfile)
            : base(hOdProfile)
        {
            try
            {
                Initialize();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public override FwProfile Clone()
        {
            return new FwArbitaryClosedProfile(this);
        }

        public FwCurve OuterBoundary
        {
            get { return m_outerBoundary; }
        }

        public IList<FwCurve> InnerBoundary
        {
            get { return m_innerBoundary; }
        }

        private void Initialize()
        {
            m_outerBoundary = null;
            m_innerBoundary = new List<FwCurve>();
            m_classtype = enumProfileClassificationType.kArbitraryClosedProfileDef;
        }
        /// <summary>
        /// Disposes the outer curve and every non-null inner curve before the list is emptied.
        /// </summary>
        private void Destroy()
        {
            if (m_outerBoundary != null)
            {
                m_outerBoundary.Dispose();
                m_outerBoundary = null;
            }
            if (m_innerBoundary != null)
            {
                foreach (FwCurve innerCurve in m_innerBoundary)
                {
                    if (innerCurve != null)
                        innerCurve.Dispose();
                }
                // The list may be the caller's own. An array passed as IList<FwCurve> reports
                // IsReadOnly as true, and Clear would throw NotSupportedException on it, so such a
                // list is left in place with its curves already disposed.
                if (!m_innerBoundary.IsReadOnly)
                    m_innerBoundary.Clear();
            }
        }

        /// <summary>
        /// True when every inner curve has Dim 2; an empty list passes.
        /// </summary>
        private Boolean ValidInnerCurveDimension()
        {
            for (int i = 0; i < m_innerBoundary.Count; i++)
            {
                if (m_innerBoundary[i].Dim != 2)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects any inner curve whose GeometryType is kRay; an empty list passes.
        /// </summary>
        private Boolean ValidInnerCurveType()
        {
            for (int i = 0; i < m_innerBoundary.Count; i++)
            {
                if (m_innerBoundary[i].GeometryType == enumGeoType.kRay)
                    return false;
            }

            return true;
        }
    }

    /// <summary>
    /// A circle profile with a radius, an optional wall thickness and a placement coordinate; it
    /// owns the coordinate.
    /// </summary>
    public class FwCircleProfile : FwProfile, IDisposable
    {
        protected Double m_radius;
        protected Double m_wallThickness;
        protected FwCoordinate m_position;
        bool m_alreadyDisposed = false;

		protected override unsafe void Dispose(bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
			}
			else
			{
				try
				{
					StandardDaidispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}

		private void StandardDaidispose()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

        /// <summary>
        /// Clones the position only if the source has one. Radius and wall thickness are copied
        /// directly, already clamped by the source's constructor.
        /// </summary>
        public FwCircleProfile(FwCircleProfile obj)
            : base(obj)
        {
            try
            {
                Initialize();
                if (obj.m_position != null)
                    this.m_position = (FwCoordinate)obj.m_position.Clone();
                this.m_radius = obj.m_radius;
                this.m_wallThickness = obj.m_wallThickness;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        public unsafe FwCircleProfile(OdDAIObjectId* hOdCircleProfile)
            : base(hOdCircleProfile)
        {
            try
            {
                Initialize();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// A negative radius or wall thickness becomes 0.0: a radius of -2.5 gives 0.0, while 3.0
        /// stays 3.0. NaN also fails the &gt;= test and becomes 0.0. The position is stored without
        /// a null check and is owned from then on.
        /// </summary>
        public FwCircleProfile(enumProfileType type, FwCoordinate position, Double radius, Double wallthickness)
            : base(type)
        {
            try
            {
                Initialize();
                m_position = position;
                m_radius = (radius >= 0.0) ? radius : 0.0;
                m_wallThickness = (wallthickness >= 0.0) ? wallthickness : 0.0;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// The wall thickness keeps the 0 set by Initialize; the radius is clamped as in the
        /// four-argument constructor.
        /// </summary>
        public FwCircleProfile(enumProfileType type, FwCoordinate position, Double radius)
            : base(type)
        {
            try
            {
                Initialize();
                m_position = position;
                m_radius = (radius >= 0.0) ? radius : 0.0;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        public override FwProfile Clone()
        {
            return new FwCircleProfile(this);
        }

        public Double Radius
        {
            get { return m_radius; }
        }

        public Double WallThickness
        {
            get { return m_wallThickness; }
        }

        public FwCoordinate Position
        {
            get { return m_position; }
        }

        private void Initialize()
        {
            m_position = null;
            m_radius = 0;
            m_wallThickness = 0;
            m_classtype = enumProfileClassificationType.kCircleProfileDef;
        }

        /// <summary>
        /// Disposes and drops the owned position; a null position is skipped.
        /// </summary>
        private void Destroy()
        {
            if (m_position != null)
            {
                m_position.Dispose();
                m_position = null;
            }
        }
    }

    /// <summary>
    /// A profile defined by a center-line curve and a thickness; it owns the curve.
    /// </summary>
    public class FwCenterLineProfile : FwProfile, IDisposable
    {
        protected FwCurve m_centerLine;
        protected Double m_thickness;
        bool m_alreadyDisposed = false;

		protected override unsafe void Dispose(bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
			}
			else
			{
				try
				{
					StandardDaidispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}

		private void StandardDaidispose()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

        /// <summary>
        /// Clones the center line if the source has one; the thickness is copied as it is.
        /// </summary>
        public FwCenterLineProfile(FwCenterLineProfile obj)
            : base(obj)
        {
            try
            {
                Initialize();
                if (obj.m_centerLine != null)
                    this.m_centerLine = (FwCurve)obj.m_centerLine.Clone();
                this.m_thickness = obj.m_thickness;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// A negative or NaN thickness is stored as 0.0, so -0.2 becomes 0.0. The curve is owned
        /// without copying and may be null.
        /// </summary>
        public FwCenterLineProfile(enumProfileType type, FwCurve curve, Double thickness)
            : base(type)
        {
            try
            {
                Initialize();
                m_centerLine = curve;
                m_thickness = (thickness >= 0.0) ? thickness : 0.0;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        public unsafe FwCenterLineProfile(OdDAIObjectId* hOdProfile)
            : base(hOdProfile)
        {
            try
            {
                Initialize();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public override FwProfile Clone()
        {
            return new FwCenterLineProfile(this);
        }

        public FwCurve CenterLine
        {
            get { return m_centerLine; }
        }

        public Double Thickness
        {
            get { return m_thickness; }
        }

        private void Initialize()
        {
            m_centerLine = null;
            m_thickness = 0;
            m_classtype = enumProfileClassificationType.kCenterLineProfile;
        }

        /// <summary>
        /// Disposes and drops the owned center line; a null curve is skipped.
        /// </summary>
        private void Destroy()
        {
            if (m_centerLine != null)
            {
                m_centerLine.Dispose();
                m_centerLine = null;
            }
        }
    }
}
