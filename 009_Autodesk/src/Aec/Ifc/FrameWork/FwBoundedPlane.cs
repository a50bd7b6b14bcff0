/*
 * Represents a planar surface as a base plane trimmed by one outer boundary curve and any number
 * of inner boundary curves, and owns all of them: Destroy disposes the plane and every curve when
 * the object is disposed. Position, location and normal queries are forwarded to the base plane.
 * The copy constructor deep-clones each part, so a copy can be disposed without touching the
 * original. Each constructor disposes the base object if its body throws before finishing, and the
 * exception still propagates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwBoundedPlane : FwSurface
	{
		private FwPlane m_basePlane;
		private FwCurve m_outerBound;
		private IList<FwCurve> m_innerBound;
		private bool m_alreadyDisposed;
		/// <summary>
		/// Copies Dim from the source; the source's inner-bound list is iterated without a null
		/// check, so it must be non-null.
		/// </summary>
		public FwBoundedPlane(FwBoundedPlane obj)
			: base((FwSurface)obj)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.Initialize();
				this.Dim = obj.Dim;
				if (obj.m_basePlane != null)
				{
					FwPlane basePlane = obj.m_basePlane;
					this.m_basePlane = (FwPlane)basePlane.Clone();
				}
				if (obj.m_outerBound != null)
				{
					FwCurve outerBound = obj.m_outerBound;
					this.m_outerBound = (FwCurve)outerBound.Clone();
				}
				foreach (FwCurve current in obj.m_innerBound)
				{
					this.m_innerBound.Add((FwCurve)current.Clone());
				}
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
		/// <summary>
		/// Takes ownership of the given plane and curve without copying them, so they are disposed
		/// with this object. Dim is fixed at 3 and the inner-bound list stays empty.
		/// </summary>
		public FwBoundedPlane(FwPlane baseplane, FwCurve outerbound)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.Initialize();
				this.Dim = 3;
				this.m_basePlane = baseplane;
				this.m_outerBound = outerbound;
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
		public FwBoundedPlane(FwPlane baseplane, FwCurve outerbound, IList<FwCurve> innerbound)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.Initialize();
				this.Dim = 3;
				this.m_basePlane = baseplane;
				this.m_outerBound = outerbound;
				// Replaces the empty list made by Initialize with the caller's own list, so later
				// changes to that list show up in InnerBound.
				this.m_innerBound = innerbound;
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
		/// Geometry fields stay null and the inner-bound list stays empty; only the base
		/// constructor uses the native handle.
		/// </summary>
		public unsafe FwBoundedPlane(OdDAIObjectId* hOdPlane)
			: base(hOdPlane)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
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
		private void DisposeManaged()
		{
			if (!this.m_alreadyDisposed)
			{
				this.Destroy();
				this.m_alreadyDisposed = true;
			}
		}
		public override FwGeometry Clone()
		{
			return new FwBoundedPlane(this);
		}
		public override FwCoordinate GetPosition()
		{
			FwCoordinate position = this.m_basePlane.GetPosition();
			GC.KeepAlive(this);
			return position;
		}
		public override FwPoint GetLocation()
		{
			FwPoint location = this.m_basePlane.GetLocation();
			GC.KeepAlive(this);
			return location;
		}
		public override FwVector GetNormal()
		{
			FwVector normal = this.m_basePlane.GetNormal();
			GC.KeepAlive(this);
			return normal;
		}
		public FwPlane BasePlane
		{
			get
			{
				return this.m_basePlane;
			}
		}
		public FwCurve OuterBound
		{
			get
			{
				return this.m_outerBound;
			}
		}
		public IList<FwCurve> InnerBound
		{
			get
			{
				return this.m_innerBound;
			}
		}
		private void Initialize()
		{
			base.GeometryType = enumGeoType.kBoundedPlane;
			this.m_basePlane = null;
			this.m_outerBound = null;
			this.m_innerBound = new List<FwCurve>();
		}
		private void Destroy()
		{
			if (this.m_basePlane != null)
			{
				this.m_basePlane.Dispose();
				this.m_basePlane = null;
			}
			if (this.m_outerBound != null)
			{
				this.m_outerBound.Dispose();
				this.m_outerBound = null;
			}
			if (this.m_innerBound != null)
			{
				foreach (FwCurve current in this.m_innerBound)
				{
					if (current != null)
					{
						current.Dispose();
					}
				}
				// A caller-supplied list may be read-only, such as an array, and Clear would throw
				// on it.
				if (!this.m_innerBound.IsReadOnly)
					this.m_innerBound.Clear();
			}
			GC.KeepAlive(this);
		}
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeManaged();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
