/*
 * Represents an object placement given by grid intersections rather than coordinates. It reports
 * itself as non-local, and its RelativePlacement and PlacementRelTo always read as null and ignore
 * writes. It is built either from a native id, which sets the handle and caches the step id, or
 * from a grid intersection used as the location. The placement owns its location and reference
 * direction: a disposing Dispose disposes and clears both once, then disposes the base in a
 * finally.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwGridPlacement: FwObjectPlacement
	{
		private bool m_alreadyDisposed;
		/// <summary>
		/// Step id cached only by the native-id constructor; it stays 0 for placements built from
		/// an intersection.
		/// </summary>
		private ulong m_stepId;

		public unsafe FwGridPlacement(OdDAIObjectId *hOdGridPlacement)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_refDirection = null;
				this.SetHandle(hOdGridPlacement);
				this.m_stepId = this.GetOdIfcLineNumber();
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

		public FwGridPlacement(FwGridIntersection location)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_refDirection = null;
				this.m_location = location;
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

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool IsLocalPlacement()
		{
			return false;
		}
		
		private FwGridIntersection m_location;
		public FwGridIntersection Location
		{
			get
			{
				return this.m_location;
			}
			set
			{
				this.m_location = value;
			}
		}

		private FwGridIntersection m_refDirection;
		public FwGridIntersection RefDirection
		{
			get
			{
				return this.m_refDirection;
			}
			set
			{
				this.m_refDirection = value;
			}
		}

		public override FwCoordinate RelativePlacement
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public override FwObjectPlacement PlacementRelTo
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>A grid placement is placed relative to no other placement: cyclic only if it is already in the chain.</summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool HasCyclicPlacementForExportIter(System.Collections.Generic.IList<FwObjectPlacement> placementList)
		{
			// Each entry is compared with Equals, stopping at the first match; an empty list
			// returns false.
			foreach (FwObjectPlacement current in placementList)
			{
				if (this.Equals(current))
				{
					return true;
				}
			}
			return false;
		}

		public ulong GetStepID()
		{
			return this.m_stepId;
		}

		private void Initialize()
		{
			this.m_refDirection = null;
		}

		private void Destroy()
		{
			// Each field is copied to a local, disposed if non-null and then cleared, so a second
			// call finds null and skips disposal.
			FwGridIntersection refDirection = this.m_refDirection;
			if (refDirection != null)
			{
				((IDisposable) refDirection).Dispose();
				this.m_refDirection = null;
			}
			FwGridIntersection location = this.m_location;
			if (location != null)
			{
				((IDisposable) location).Dispose();
				this.m_location = null;
			}
		}

		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
