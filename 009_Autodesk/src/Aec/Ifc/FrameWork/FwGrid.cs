/*
 * Models a grid as three lists of axes (U, V and W) plus an optional containing spatial element,
 * and owns the axes it holds. Every constructor calls Initialize first so each list starts empty
 * rather than null. The two-list constructor leaves W empty, and the id-based one leaves all three
 * empty. On a disposing call, Destroy runs once: it disposes each non-null axis, clears the lists
 * and drops the container, and the base is disposed afterward in a finally. Children appended to
 * the grid go to GenerateDecomposition with the grid as parent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwGrid: FwPositioningElementBase
	{
		private IList<FwGridAxis> m_uAxes;
		private IList<FwGridAxis> m_vAxes;
		private IList<FwGridAxis> m_wAxes;
		/// <summary>
		/// Container is only stored here and set to null by Destroy; it is never disposed by the
		/// grid.
		/// </summary>
		private FwSpatialElementBase m_container;
		private bool m_alreadyDisposed;
		public FwGrid(ref string globalId, ref string name, IList<FwGridAxis> UAxes, IList<FwGridAxis> VAxes, IList<FwGridAxis> WAxes): base(ref  globalId, ref name)
		{
			bool disposeFlag = false;
			try
			{
				Initialize();
				// The caller's lists replace the empty ones from Initialize and are kept by
				// reference, so disposing the grid disposes the axes inside the caller's lists
				// too.
				this.m_uAxes = UAxes;
				this.m_vAxes = VAxes;
				this.m_wAxes = WAxes;
				disposeFlag = true;
			}
			finally
			{
				if (!disposeFlag)
				{
					base.Dispose(true);
				}
			}
		}

		public FwGrid(ref string globalId, ref string name, IList<FwGridAxis> UAxes, IList<FwGridAxis> VAxes): base(ref  globalId, ref name)
		{
			bool disposeFlag = false;
			try
			{
				Initialize();
				this.m_uAxes = UAxes;
				this.m_vAxes = VAxes;
				disposeFlag = true;
			}
			finally
			{
				if (!disposeFlag)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe FwGrid(OdDAIObjectId *hOdGrid): base(hOdGrid)
		{
			bool disposeFlag = false;
			try
			{
				Initialize();
				disposeFlag = true;
			}
			finally
			{
				if (!disposeFlag)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeManaged()
		{
			if (!m_alreadyDisposed) {
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		public IList<FwGridAxis> UAxes
		{
			get
			{
				return m_uAxes;
			}
		}

		public IList<FwGridAxis> VAxes
		{
			get
			{
				return m_vAxes;
			}
		}

		public IList<FwGridAxis> WAxes
		{
			get
			{
				return m_wAxes;
			}
		}

		public FwSpatialElementBase Container
		{
			get
			{
				return m_container;
			}
			set
			{
				m_container = value;
			}
		}

		internal override void AppendObject(FwObjectBase childObject)
		{
			GenerateDecomposition(this, childObject);
		}

		private void Initialize()
		{
			m_uAxes = new List<FwGridAxis>();
			m_vAxes = new List<FwGridAxis>();
			m_wAxes = new List<FwGridAxis>();
		}

		private void Destroy()
		{
			foreach (FwGridAxis axis in m_uAxes)
			{
				if (axis != null) {
					((IDisposable) axis).Dispose();
				}
			}
			m_uAxes.Clear();
			foreach (FwGridAxis axis in m_vAxes)
			{
				if (axis != null) {
					((IDisposable) axis).Dispose();
				}
			}
			m_vAxes.Clear();
			foreach (FwGridAxis axis in m_wAxes)
			{
				if (axis != null) {
					((IDisposable) axis).Dispose();
				}
			}
			m_wAxes.Clear();
			m_container = null;
		}
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_alreadyDisposed) {
						DisposeManaged();
					}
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
