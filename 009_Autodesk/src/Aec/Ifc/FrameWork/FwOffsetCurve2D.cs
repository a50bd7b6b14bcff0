using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A 2D Offset Curve class; a curve at a distance from a given curve.
	/// </summary>
	public class FwOffsetCurve2D: FwOffsetCurve
	{
		/// <summary>
		/// Returns a deep copy of the object
		/// </summary>
		/// <returns></returns>
		public override FwGeometry Clone()
		{
			return new FwOffsetCurve2D(this);
		}

		/// <summary>
		/// Returns True if the curve is a closed curve, and False if not
		/// </summary>
		/// <returns></returns>
		[return : MarshalAs(UnmanagedType.U1)]
		public override System.Boolean IsClosed()
		{
			// A loaded or curve-less offset has no base curve here, so it reports open instead of
			// throwing.
			if (BaseCurve == null)
				return false;
			// Closedness is taken from the base curve alone; the offset distance does not change
			// the answer.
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

		private double m_distance;

		/// <summary>
		/// Offset distance
		/// </summary>
		public double Distance
		{
			get {return this.m_distance;}
		}

		private bool m_selfIntersect;

		private bool m_alreadyDisposed = false;

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj"></param>
		public FwOffsetCurve2D(FwOffsetCurve2D obj) : base(obj)
		{
			// Distance and the self-intersect flag are plain values, so a field copy is a full
			// copy.
			this.m_distance = obj.m_distance;
			this.m_selfIntersect = obj.m_selfIntersect;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				// Type and dimension are set after the base copy, so this class's values override
				// whatever the base copied.
				this.GeometryType = enumGeoType.kOffsetCurve2D;
				this.Dim = 2;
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
		public FwOffsetCurve2D(FwCurve baseCurve, double distance, [MarshalAs(UnmanagedType.U1)] bool selfIntersect) : base(baseCurve)
		{
			this.m_distance = distance;
			this.m_selfIntersect = selfIntersect;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.GeometryType = enumGeoType.kOffsetCurve2D;
				this.Dim = 2;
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
		unsafe public FwOffsetCurve2D(OdDAIObjectId* hOdCurve): base(hOdCurve)
		{
			Boolean bNoThrow = false;
			try
			{
				// The loading path leaves distance at zero and the self-intersect flag false; only
				// type and dimension are set here.
				this.GeometryType = enumGeoType.kOffsetCurve2D;
				this.Dim = 2;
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
			this.GeometryType = enumGeoType.kOffsetCurve2D;
			this.Dim = 2;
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
					// Nothing of this class needs releasing; the flag only records the first
					// explicit call before the base class is released.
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
