/*
 * Defines composite curve, ellipse, circle and ray geometry objects that own their child geometry
 * and release it when disposed. Each class has three kinds of constructor: a copy constructor that
 * deep-clones its children and backs Clone, a constructor that takes ownership of caller-supplied
 * parts, and a constructor from an OdDAIObjectId pointer that leaves the parts empty. Every
 * constructor calls Initialize first, which resets the fields and sets the GeometryType tag. If a
 * constructor body throws, the base Dispose(true) runs and the exception is rethrown.
 * Dispose(true) runs the class's Destroy at most once, guarded by m_alreadyDisposed, and then runs
 * the base disposal in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// A chain of child curves, each with a sense flag and a transition code. The three lists are
    /// read index by index, and HasSameCount compares their lengths. The curve owns all three lists
    /// and clears them on disposal.
    /// </summary>
    public class FwCompositeCurve : FwBoundedCurve, IDisposable
    {
        IList<FwCurve> m_curveList;
        IList<bool> m_senseList;
        IList<enumTransitionCode> m_transitionCode;
        /// <summary>
        /// Set after the first Destroy, so a second Dispose(true) does not dispose the child curves
        /// twice.
        /// </summary>
        bool m_alreadyDisposed = false;

        /// <summary>
        /// Deep copy: each child curve is cloned, so the copy and the source can be disposed
        /// independently. Senses and codes are plain value copies, and Dim is taken from the
        /// source.
        /// </summary>
        public FwCompositeCurve(FwCompositeCurve obj) : base(obj)
        {
            try
            {
                // Runs before copying so that the lists exist to add to.
                Initialize();
                foreach (FwCurve curve in obj.m_curveList)
                    m_curveList.Add((FwCurve)curve.Clone());
                foreach (bool sense in obj.m_senseList)
                    m_senseList.Add(sense);
                foreach (enumTransitionCode code in obj.m_transitionCode)
                    m_transitionCode.Add(code);
                Dim = obj.Dim;
                // Keeps this object reachable until construction has finished, so it cannot be
                // finalized while the constructor is still running.
                GC.KeepAlive(this);
            }
            catch
            {
                // Releases what the base constructor set up, then rethrows so the caller sees the
                // original exception.
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Keeps the caller's lists themselves rather than copies. Later changes by the caller show
        /// up here, and disposing this curve disposes those curves and clears those lists. Dim
        /// follows the first curve; with an empty list it keeps whatever the base constructor left.
        /// </summary>
        public FwCompositeCurve(IList<FwCurve> curvelist, IList<bool> senseList, IList<enumTransitionCode> transitionList)
        {
            try
            {
                // Still runs first to set GeometryType; the empty lists it creates are then
                // replaced. A null curvelist throws at the Count check and goes to the catch.
                Initialize();
                m_curveList = curvelist;
                m_senseList = senseList;
                m_transitionCode = transitionList;

                if (curvelist.Count > 0)
                {
                    Dim = m_curveList[0].Dim;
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
        /// Leaves all three lists empty after setting the geometry type.
        /// </summary>
        public unsafe FwCompositeCurve(OdDAIObjectId* hOdCurve)
            : base(hOdCurve)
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
		/// With disposing false (the finalizer path) only the base is disposed, because the child
		/// curves are managed objects that may already have been finalized. With true, the children
		/// are destroyed first, and the finally block makes sure the base still runs if a child's
		/// Dispose throws.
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
		/// Goes through the copy constructor, so the result owns its own cloned child curves.
		/// </summary>
		public override FwGeometry Clone()
		{
			return new FwCompositeCurve(this);
		}

        /// <summary>
        /// Only the final transition code is consulted: any code other than kDiscontinuous gives
        /// true, a last code of kDiscontinuous gives false, and an empty list gives false.
        /// </summary>
        public override bool IsClosed()
        {
            if (m_transitionCode.Count == 0)
            {
                return false;
            }
            else
            {
                if (m_transitionCode[m_transitionCode.Count - 1] == enumTransitionCode.kDiscontinuous ? false : true)
                    return true;
                else
                    return false;
            }
        }

        public override Boolean IsSelfIntersected()
        {
            return false;
        }

        public IList<FwCurve> CurveList
        {
            get { return m_curveList; }
        }

        public IList<bool> SenseList
        {
            get { return m_senseList; }
        }

        public IList<enumTransitionCode> TransitionCode
        {
            get { return m_transitionCode; }
        }

        private void Initialize()
        {
            m_curveList = new List<FwCurve>();
            m_senseList = new List<bool>();
            m_transitionCode = new List<enumTransitionCode>();

            GeometryType = enumGeoType.kCompositeCurve;
        }

        /// <summary>
        /// Disposes each non-null child curve, then empties all three lists; a null list is
        /// skipped.
        /// </summary>
        private void Destroy()
        {
            if (m_curveList != null)
            {
                foreach (FwCurve curve in m_curveList)
                {
                    if (curve != null)
                        curve.Dispose();
                }
                m_curveList.Clear();
            }

            if (m_senseList != null)
            {
                m_senseList.Clear();
            }

            if (m_transitionCode != null)
            {
                m_transitionCode.Clear();
            }
        }

        /// <summary>
        /// True when every child curve's Dim equals this curve's Dim; with no curves it is true.
        /// </summary>
        private Boolean HasSameDimension()
        {
            int curveNum = m_curveList.Count;
            if (curveNum == 0)
                return true;
            for (int index = 0; index < curveNum; ++index)
            {
                if (m_curveList[index].Dim != Dim)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True only when the curves, senses and transition codes have the same length: counts 3,
        /// 3, 3 give true, while 3, 3, 2 give false.
        /// </summary>
        private Boolean HasSameCount()
        {
            Boolean rt = false;
            if (m_curveList.Count == m_senseList.Count && m_curveList.Count == m_transitionCode.Count)
                rt = true;
            return rt;
        }

        /// <summary>
        /// Checks every code except the last one, which IsClosed uses instead. With 3 codes only
        /// indexes 0 and 1 are checked; with 0 or 1 codes the loop does not run and the result is
        /// false.
        /// </summary>
        private Boolean DiscontinuousInBetween()
        {
            for (int i = 0; i < m_transitionCode.Count - 1; i++)
            {
                if (m_transitionCode[i] == enumTransitionCode.kDiscontinuous)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// An ellipse given by a placement coordinate and two semi-axis lengths; it owns the coordinate
    /// and disposes it.
    /// </summary>
    public class FwEllipse : FwCurve, IDisposable
    {
        protected FwCoordinate m_position;
        protected double m_semiAxis1;
        protected double m_semiAxis2;
        bool m_alreadyDisposed = false;

        /// <summary>
        /// Clones the position when there is one. Dim follows the cloned position, or the source's
        /// Dim when the source has no position.
        /// </summary>
        public FwEllipse(FwEllipse obj)
            : base(obj)
        {
            try
            {
                Initialize();
                FwCoordinate pos = (FwCoordinate)obj.m_position?.Clone();
                m_position = pos;
                m_semiAxis1 = obj.m_semiAxis1;
                m_semiAxis2 = obj.m_semiAxis2;
                Dim = pos?.Dim ?? obj.Dim;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Takes ownership of position without copying it. A null position throws when its Dim is
        /// read, which goes to the catch. The semi-axes are stored without any range check.
        /// </summary>
        public FwEllipse(FwCoordinate position, double semiaxis1, double semiaxis2)
        {
            try
            {
                Initialize();
                m_position = position;
                m_semiAxis1 = semiaxis1;
                m_semiAxis2 = semiaxis2;
                Dim = position.Dim;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// After this constructor the position stays null and both semi-axes stay 0.
        /// </summary>
        public unsafe FwEllipse(OdDAIObjectId* hOdEllipse)
            : base(hOdEllipse)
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

		public override FwGeometry Clone()
		{
			return new FwEllipse(this);
		}

        /// <summary>
        /// Constant answer that does not depend on the stored axes or position.
        /// </summary>
        public override Boolean IsClosed()
        {
            return true;
        }

        public override Boolean IsSelfIntersected()
        {
            return false;
        }

        public FwCoordinate Position
        {
            get { return m_position; }
        }

        public double SemiAxis1
        {
            get { return m_semiAxis1; }
        }

        public double SemiAxis2
        {
            get { return m_semiAxis2; }
        }

        private void Initialize()
        {
            m_position = null;
            m_semiAxis1 = 0;
            m_semiAxis2 = 0;
            GeometryType = enumGeoType.kEllipse;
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
    /// A circle given by a placement coordinate and a radius; it owns the coordinate.
    /// </summary>
    public class FwCircle : FwCurve, IDisposable
    {
        FwCoordinate m_position;
        Double m_radius;
        bool m_alreadyDisposed = false;

        /// <summary>
        /// Same copy rule as FwEllipse: the position is cloned if present and Dim comes from it,
        /// otherwise from the source.
        /// </summary>
        public FwCircle(FwCircle obj)
            : base(obj)
        {
            try
            {
                Initialize();
                FwCoordinate pos = (FwCoordinate)obj.m_position?.Clone();
                m_position = pos;
                m_radius = obj.m_radius;
                Dim = pos?.Dim ?? obj.Dim;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Takes ownership of position; a null position throws at the Dim read. A negative radius
        /// is stored as given, whereas FwCircleProfile clamps it to 0.
        /// </summary>
        public FwCircle(FwCoordinate position, Double radius)
        {
            try
            {
                Initialize();
                m_position = position;
                m_radius = radius;
                Dim = position.Dim;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// After this constructor the position stays null and the radius stays 0.
        /// </summary>
        public unsafe FwCircle(OdDAIObjectId* hOdCircle)
            : base(hOdCircle)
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

		public override FwGeometry Clone()
		{
			return new FwCircle(this);
		}

        public override Boolean IsClosed()
        {
            return true;
        }

        public override Boolean IsSelfIntersected()
        {
            return false;
        }

        public FwCoordinate Position
        {
            get { return m_position; }
        }

        public Double Radius
        {
            get { return m_radius; }
        }

        private void Initialize()
        {
            m_position = null;
            m_radius = 0;
            GeometryType = enumGeoType.kCircle;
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
     /// A ray from a base point along a direction vector; both parts are owned and disposed with
     /// the ray.
     /// </summary>
     public class FwRay : FwCurve, IDisposable
    {
        FwPoint m_base;
        FwVector m_direction;
        bool m_alreadyDisposed = false;

        /// <summary>
        /// Clones the base point and the direction when present. Dim is copied from the source
        /// rather than derived from the point.
        /// </summary>
        public FwRay(FwRay obj)
            : base(obj)
        {
            try
            {
                Initialize();
                m_base = (FwPoint)obj.m_base?.Clone();
                m_direction = (FwVector)obj.m_direction?.Clone();
                Dim = obj.Dim;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Takes ownership of point and direction as given. Only point is dereferenced, so a null
        /// direction is accepted while a null point throws.
        /// </summary>
        public FwRay(FwPoint point, FwVector direction)
        {
            try
            {
                Initialize();
                m_base = point;
                m_direction = direction;
                Dim = point.Dim;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Base point and direction stay null after this constructor.
        /// </summary>
        public unsafe FwRay(OdDAIObjectId* hOdLine)
            : base(hOdLine)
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

		public override FwGeometry Clone()
		{
			return new FwRay(this);
		}

        /// <summary>
        /// Constant false, whatever the stored point and direction.
        /// </summary>
        public override Boolean IsClosed()
        {
            return false;
        }

        public override Boolean IsSelfIntersected()
        {
            return false;
        }

        public FwPoint Base
        {
            get { return m_base; }
        }

        public FwVector Direction
        {
            get { return m_direction; }
        }

        private void Initialize()
        {
            GeometryType = enumGeoType.kRay;
            m_base = null;
            m_direction = null;
        }

        /// <summary>
        /// Disposes each part on its own, so a null base point does not stop the direction from
        /// being disposed.
        /// </summary>
        private void Destroy()
        {
            if (m_base != null)
            {
                m_base.Dispose();
                m_base = null;
            }
            if (m_direction != null)
            {
                m_direction.Dispose();
                m_direction = null;
            }
        }
    }
}
