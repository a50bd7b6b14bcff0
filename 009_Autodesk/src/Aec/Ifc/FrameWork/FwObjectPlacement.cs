using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Where a product is placed (IfcObjectPlacement): a coordinate system relative to another placement
	/// (or absolute when that is null). Local and grid placements derive from it.
	/// </summary>
	public abstract class FwObjectPlacement : IDisposable
	{
		private unsafe OdDAIObjectId* m_hOdPlacement;
		private bool m_alreadyDisposed;

		protected FwObjectPlacement()
		{
		}

		public abstract FwObjectPlacement PlacementRelTo { get; set; }

		public abstract FwCoordinate RelativePlacement { get; set; }

		public abstract bool IsLocalPlacement();

		/// <summary>True when following PlacementRelTo from here comes back to a placement of the list.</summary>
		public abstract bool HasCyclicPlacementForExportIter(IList<FwObjectPlacement> placementList);

		protected unsafe void SetHandle(OdDAIObjectId* hOdPlacement)
		{
			m_hOdPlacement = hOdPlacement;
		}

		public unsafe bool HasOdIfcHandle()
		{
			return m_hOdPlacement != null;
		}

		/// <summary>The step line number of the native placement (0 while it has none).</summary>
		public unsafe ulong GetOdIfcLineNumber()
		{
			if (m_hOdPlacement == null)
				return 0;
			return OdDaiUtil.AecOdUtils.OdDAIObjectIdToUInt(m_hOdPlacement);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_alreadyDisposed)
				return;
			m_alreadyDisposed = true;
			m_hOdPlacement = null;
		}
	}
}
