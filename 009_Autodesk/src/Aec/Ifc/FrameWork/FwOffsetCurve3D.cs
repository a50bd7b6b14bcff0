using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A 3D Offset Curve class; a curve at a distance from a given curve.
	/// </summary>
	public class FwOffsetCurve3D: FwOffsetCurve
	{
		/// <summary>
		/// Returns a deep copy of the object
		/// </summary>
		/// <returns></returns>
		public override FwGeometry Clone()
		{
			return new FwOffsetCurve3D(this);
		}

		/// <summary>
		/// Returns True if the curve is a closed curve, and False if not
		/// </summary>
		/// <returns></returns>
		[return : MarshalAs(UnmanagedType.U1)]
		public override System.Boolean IsClosed()
		{
			// With no base curve the result is false rather than an exception.
			if (BaseCurve == null)
				return false;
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
			// Self-intersection is that of the base curve; the offset distance and reference
			// direction are not considered.
			Boolean returnResult = BaseCurve.IsSelfIntersected();
			GC.KeepAlive(this);
			return returnResult;
		}

		private double m_distance;

		/// <summary>
		/// Offset distance
		/// </summary>
		public double Distance
		{
			get {return this.m_distance;}
		}

		private bool m_selfIntersect;

		private FwVector m_refDirection;

		/// <summary>
		///  The direction of the the Z axis of the new coordinate system at the starting location of the base curve
		/// </summary>
		public FwVector RefDirection
		{
			get {return this.m_refDirection;}
		}

		private bool m_alreadyDisposed = false;

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj"></param>
		public FwOffsetCurve3D(FwOffsetCurve3D obj) : base(obj)
		{
			this.m_distance = obj.m_distance;
			this.m_selfIntersect = obj.m_selfIntersect;
			// The reference direction is shared with the source, not cloned, so both objects refer
			// to the same vector while the base curve is deep-copied.
			this.m_refDirection = obj.m_refDirection;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.GeometryType = enumGeoType.kOffsetCurve3D;
				this.Dim = 3;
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
		/// <param name="selfIntersect"></param>
		/// <param name="refDirection"></param>
		public FwOffsetCurve3D(FwCurve baseCurve, double distance, [MarshalAs(UnmanagedType.U1)] bool selfIntersect, FwVector refDirection) : base(baseCurve)
		{
			this.m_distance = distance;
			this.m_selfIntersect = selfIntersect;
			// The vector is stored as given; a null reference direction is accepted.
			this.m_refDirection = refDirection;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.GeometryType = enumGeoType.kOffsetCurve3D;
				this.Dim = 3;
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
		unsafe public FwOffsetCurve3D(OdDAIObjectId* hOdCurve): base(hOdCurve)
		{
			Boolean bNoThrow = false;
			try
			{
				// A loaded curve gets only its type and dimension here; distance stays zero and
				// the reference direction stays null.
				this.GeometryType = enumGeoType.kOffsetCurve3D;
				this.Dim = 3;
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		private void Initialize()
		{
			this.GeometryType = enumGeoType.kOffsetCurve3D;
			this.Dim = 3;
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
					// No member of this class is released on dispose; the shared reference
					// direction is left alone, since the source still refers to it.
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
