/*
 * Describes a local placement: a relative coordinate system plus an optional parent placement it
 * is relative to, either attached to a native object handle or built from a point and axis
 * directions. The parent is taken from another product's Placement and is only referenced, so
 * disposal releases the relative coordinate but never the parent. Cycle detection for export walks
 * the parent chain and collects each visited placement in a caller-supplied list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwPlacement : FwObjectPlacement
	{
		private FwCoordinate m_RelativePlacement;
		private FwObjectPlacement m_PlacementRelTo;
		private bool m_alreadyDisposed;
		private ulong m_stepId;
		/// <summary>
		/// Caches the step ID right after SetHandle attaches the native object; the other
		/// constructors leave it at 0.
		/// </summary>
		public unsafe FwPlacement(OdDAIObjectId* hLocalPlacement)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.SetHandle(hLocalPlacement);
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
		/// <summary>
		/// The coordinate built here is owned and disposed by this placement, while the parent
		/// comes from the product's Placement and is only referenced. The ref parameters are not
		/// reassigned.
		/// </summary>
		public FwPlacement(ref FwPoint location, ref FwVector XDir, ref FwVector YDir, ref FwProductBase placementRelToObject)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.m_RelativePlacement = new FwCoordinate(location, XDir, YDir);
				this.m_PlacementRelTo = placementRelToObject.Placement;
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
		public FwPlacement(ref FwPoint location, ref FwVector XDir, ref FwVector YDir)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.m_RelativePlacement = new FwCoordinate(location, XDir, YDir);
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
		public FwPlacement(ref FwPoint location, ref FwVector XDir, ref FwVector YDir, ref FwVector ZDir, ref FwProductBase placementRelToObject)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.m_RelativePlacement = new FwCoordinate(location, XDir, YDir, ZDir);
				this.m_PlacementRelTo = placementRelToObject.Placement;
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
		public FwPlacement(ref FwPoint location, ref FwVector XDir, ref FwVector YDir, ref FwVector ZDir)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.m_RelativePlacement = new FwCoordinate(location, XDir, YDir, ZDir);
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
		/// The given coordinate is stored, not copied, so disposing this placement also disposes
		/// the caller's coordinate.
		/// </summary>
		public FwPlacement(ref FwCoordinate relativePlacement, ref FwProductBase placementRelToObject)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.m_RelativePlacement = relativePlacement;
				this.m_PlacementRelTo = placementRelToObject.Placement;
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
		public FwPlacement(ref FwCoordinate relativePlacement)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_RelativePlacement = null;
				this.m_PlacementRelTo = null;
				this.m_RelativePlacement = relativePlacement;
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
		public override FwObjectPlacement PlacementRelTo
		{
			get
			{
				return this.m_PlacementRelTo;
			}
			set
			{
				this.m_PlacementRelTo = value;
			}
		}
		public override FwCoordinate RelativePlacement
		{
			get
			{
				return this.m_RelativePlacement;
			}
			set
			{
				this.m_RelativePlacement = value;
			}
		}
		public ulong GetStepID()
		{
			return this.m_stepId;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsLocalPlacement()
		{
			return true;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool HasCyclicPlacementForExportIter(IList<FwObjectPlacement> placementList)
		{
			foreach (FwObjectPlacement current in placementList)
			{
				if (this.Equals(current))
				{
					GC.KeepAlive(this);
					return true;
				}
			}
			// A root placement ends the walk without being added to the list.
			if (this.PlacementRelTo == null)
			{
				return false;
			}
			placementList.Add(this);
			bool result = this.PlacementRelTo.HasCyclicPlacementForExportIter(placementList);
			GC.KeepAlive(this);
			return result;
		}
		private void Initialize()
		{
			this.m_RelativePlacement = null;
			this.m_PlacementRelTo = null;
		}
		private void Destroy()
		{
			if (this.m_RelativePlacement != null)
			{
				this.m_RelativePlacement.Dispose();
				this.m_RelativePlacement = null;
			}
			// The parent is not owned, so it is only dropped and not disposed.
			this.m_PlacementRelTo = null;
		}
		private void OnInitialize()
		{
		}
		/// <summary>
		/// With disposing true, DisposeManaged releases the relative coordinate once, and
		/// base.Dispose(true) runs in the finally block even if that throws. The return skips
		/// base.Dispose(false).
		/// </summary>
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
