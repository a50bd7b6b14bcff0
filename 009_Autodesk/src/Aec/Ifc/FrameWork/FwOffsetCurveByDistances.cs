using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// An offset curve class; a curve at a distance from a given curve.
	/// </summary>
	public class FwOffsetCurveByDistances: FwOffsetCurve
	{
		/// <summary>
		/// Returns a deep copy of the object
		/// </summary>
		/// <returns></returns>
		public override FwGeometry Clone()
		{
			return new FwOffsetCurveByDistances(this);
		}

		/// <summary>
		/// Returns True if the curve is a closed curve, and False if not
		/// </summary>
		/// <returns></returns>
		[return : MarshalAs(UnmanagedType.U1)]
		public override System.Boolean IsClosed()
		{
			if (BaseCurve == null)
				return false;
			// A null base curve gives false instead of throwing.
			Boolean returnResult = BaseCurve.IsClosed();
			GC.KeepAlive(this);
			return returnResult;
		}

		/// <summary>
		/// True if the curve is self-intersected, and False if not.
		/// </summary>
		/// <returns></returns>
		[return : MarshalAs(UnmanagedType.U1)]
		public override System.Boolean IsSelfIntersected()
		{
			if (BaseCurve == null)
				return false;
			Boolean returnResult = BaseCurve.IsSelfIntersected();
			GC.KeepAlive(this);
			return returnResult;
		}

		private IList<FwDistanceExpression> m_offsetValues;

		/// <summary>
		/// List of offset distances
		/// </summary>
		public IList<FwDistanceExpression> OffsetValues
		{
			get {return this.m_offsetValues;}
		}

		private String m_tag;

		/// <summary>
		/// Associated identifier
		/// </summary>
		public String Tag
		{
			get {return this.m_tag;}
		}

		private bool m_alreadyDisposed = false;

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj"></param>
		public FwOffsetCurveByDistances(FwOffsetCurveByDistances obj) : base(obj)
		{
			// The distance list is copied, so adding to one list leaves the other curve alone.
			this.m_offsetValues = new List<FwDistanceExpression>(obj.m_offsetValues);
			this.m_tag = obj.m_tag;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.Initialize();
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="baseCurve"></param>
		/// <param name="distance"></param>
		/// <param name="tag"></param>
		public FwOffsetCurveByDistances(FwCurve baseCurve, IList<FwDistanceExpression> distance, string tag) : base(baseCurve)
		{
			// The caller's list is kept as given; a null list is replaced with an empty one in
			// Initialize.
			this.m_offsetValues = distance;
			this.m_tag = tag;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.Initialize();
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Loading constructor
		/// </summary>
		/// <param name="hOdCurve"></param>
		unsafe public FwOffsetCurveByDistances(OdDAIObjectId* hOdCurve): base(hOdCurve)
		{
			Boolean bNoThrow = false;
			try
			{
				this.Initialize();
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Dimension follows the base curve, so a 2D base curve gives 2 and a 3D one gives 3; with
		/// no base curve Dim is left unset.
		/// </summary>
		private void Initialize()
		{
			this.GeometryType = enumGeoType.kOffsetCurveByDistances;
			if (BaseCurve != null)
				this.Dim = BaseCurve.Dim;
			// OffsetValues is never null after construction, so callers can enumerate it without a
			// check.
			if (m_offsetValues == null)
				m_offsetValues = new List<FwDistanceExpression>();
		}

		private void Destroy()
		{
		}

		protected override void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					if (!m_alreadyDisposed)
					{
						m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
