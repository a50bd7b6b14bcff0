using System;
using Autodesk.Aec.Ifc.Common;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Abstract base class for all offset curve geometry object.
	/// </summary>
	public abstract class FwOffsetCurve : FwCurve
	{
		/// <summary>
		/// Returns a deep copy of the object
		/// </summary>
		/// <returns></returns>
		public abstract override FwGeometry Clone();

		/// <summary>
		/// Returns True if the curve is a closed curve, and False if not
		/// </summary>
		/// <returns></returns>
		[return : MarshalAs(UnmanagedType.U1)]
		public abstract override System.Boolean IsClosed();

		/// <summary>
		/// True if the curve is self-intersected, and False if not.
		/// </summary>
		/// <returns></returns>
		[return : MarshalAs(UnmanagedType.U1)]
		public abstract override System.Boolean IsSelfIntersected();

		private FwCurve m_baseCurve;

		/// <summary>
		/// Base curve to offset
		/// </summary>
		public FwCurve BaseCurve
		{
			get {return this.m_baseCurve;}
		}

		private bool m_alreadyDisposed = false;

		protected FwOffsetCurve(FwOffsetCurve obj) : base(obj)
		{
			m_baseCurve = null;
			m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				// The base curve is deep-copied so the copy owns its own curve; Dispose releases
				// it, and a shared curve would be released twice.
				if (obj.m_baseCurve != null)
					this.m_baseCurve = (FwCurve)obj.m_baseCurve.Clone();
				GC.KeepAlive(this);
				bNoThrow = true;
			}
			finally
			{
				// If cloning threw, the handle set up by the base copy constructor is freed before
				// the exception leaves, since no caller gets the half-built object.
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Constructor from base curve
		/// </summary>
		/// <param name="baseCurve"></param>
		protected FwOffsetCurve(FwCurve baseCurve)
		{
			// Unlike the copy constructor, this keeps the caller's curve, not a copy; disposing
			// this object also disposes that curve.
			m_baseCurve = baseCurve;
		}

		/// <summary>
		/// Loading constructor
		/// </summary>
		/// <param name="hOdCurve"></param>
		unsafe protected FwOffsetCurve(OdDAIObjectId* hOdCurve)
			:base(hOdCurve)
		{ 
		}

		private void Initialize()
		{
		}

		private void Destroy()
		{
			if (m_baseCurve != null)
			{
				((IDisposable)m_baseCurve).Dispose();
				m_baseCurve = null;
			}
		}

		/// <summary>
		/// disposing is true for an explicit Dispose and false from finalization; managed members such as
		/// the base curve are released only on the explicit path.
		/// </summary>
		protected override void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					// Guards against disposing the base curve twice when Dispose is called
					// repeatedly; the base class is still called every time.
					if (!m_alreadyDisposed)
					{
						this.Destroy();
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
