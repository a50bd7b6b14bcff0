/*
 * Describes one member style component: start and end profile lists, which end each side is
 * measured from and the node index there, the profile's width and height, offsets along the member
 * and in Y and Z, and a list of representation maps. The constructor creates the three lists
 * empty; numbers and enums keep their defaults. Disposal runs as a chain:
 * FwComponentBase.Dispose() calls this class's Dispose(true), which disposes profiles and maps
 * once through CleanUp, then calls the base Dispose(true), which disposes the material.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;


// open design namespaces
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	// element class presenting a member style component base member of an IFC-doc.
	public class FwMemberStyleComponent : FwComponentBase
	{
		private IList<FwProfile> m_startProfile;
		private IList<FwProfile> m_endProfile;
		private enumMemberStyleRelativeEnd m_startRelTo;
		private int m_startNode;
		private enumMemberStyleRelativeEnd m_endRelTo;
		private int m_endNode;
		private double m_profileWidth;
		private double m_profileHeight;
		private double m_startOffset;
		private double m_endOffset;
		private double m_yOffset;
		private double m_zOffset;
		private IList<FwRepresentationMap> m_representationMapList;
		private bool m_alreadyDisposed;

		/// <summary>
		/// The flag is cleared before Initialize so CleanUp acts on the first Dispose.
		/// </summary>
		public FwMemberStyleComponent()
		{
			m_alreadyDisposed = false;

			bool success = false;
			try
			{
				Initialize();
				success = true;
			}
			finally
			{
				// If list creation throws, base.Dispose(true) runs FwComponentBase's cleanup,
				// which disposes the material; this class's CleanUp is skipped.
				if (!success)
					base.Dispose(true);
			}
		}

		private void CleanUp()
		{
			if (!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		// properties
		public IList<FwProfile> StartProfile
		{
			get { return m_startProfile; }
			set { m_startProfile = value; }
		}

		public IList<FwProfile> EndProfile
		{
			get { return m_endProfile; }
			set { m_endProfile = value; }
		}

		public enumMemberStyleRelativeEnd StartRelTo
		{
			get { return m_startRelTo; }
			set { m_startRelTo = value; }
		}

		public int StartNode
		{
			get { return m_startNode; }
			set { m_startNode = value; }
		}

		public enumMemberStyleRelativeEnd EndRelTo
		{
			get { return m_endRelTo; }
			set { m_endRelTo = value; }
		}

		public int EndNode
		{
			get { return m_endNode; }
			set { m_endNode = value; }
		}

		public double StartOffset
		{
			get { return m_startOffset; }
			set { m_startOffset = value; }
		}

		public double EndOffset
		{
			get { return m_endOffset; }
			set { m_endOffset = value; }
		}

		public double ProfileWidth
		{
			get { return m_profileWidth; }
			set { m_profileWidth = value; }
		}

		public double ProfileHeight
		{
			get { return m_profileHeight; }
			set { m_profileHeight = value; }
		}

		public double YOffset
		{
			get { return m_yOffset; }
			set { m_yOffset = value; }
		}

		public double ZOffset
		{
			get { return m_zOffset; }
			set { m_zOffset = value; }
		}

		public IList<FwRepresentationMap> RepresentationMapList
		{
			get { return m_representationMapList; }
			set { m_representationMapList = value; }
		}

		#region
		/// <summary>
		/// All three lists start empty, not null, so callers can add to them at once. Profile sizes
		/// and offsets start at 0, and the node indices start at 0.
		/// </summary>
		private void Initialize()
		{
			m_startProfile = new List<FwProfile>();
			m_endProfile = new List<FwProfile>();
			m_representationMapList = new List<FwRepresentationMap>();
		}

		/// <summary>
		/// Each list is handled alike: every non-null entry is disposed, then the list is cleared
		/// but kept. A list set to null is skipped. A profile placed in both the start and end
		/// lists has Dispose called twice.
		/// </summary>
		private void Destroy()
		{
			IList<FwProfile> startProfileList = m_startProfile;
			if (startProfileList != null)
			{
				foreach (FwProfile startProfile in startProfileList)
				{
					if (startProfile != null)
					{
						((IDisposable)startProfile).Dispose();
					}
				}
				m_startProfile.Clear();
			}
			IList<FwProfile> endProfileList = m_endProfile;
			if (endProfileList != null)
			{
				foreach (FwProfile endProfile in endProfileList)
				{
					if (endProfile != null)
					{
						((IDisposable)endProfile).Dispose();
					}
				}
				m_endProfile.Clear();
			}
			IList<FwRepresentationMap> representationMapList = m_representationMapList;
			if (representationMapList != null)
			{
				foreach (FwRepresentationMap representation in representationMapList)
				{
					if (representation != null)
					{
						((IDisposable)representation).Dispose();
					}
				}
				m_representationMapList.Clear();
			}
			GC.KeepAlive(this);
		}

		#endregion

		#region IDisposable
		/// <summary>
		/// The base Dispose(true) runs in finally, so the material is still disposed when a profile
		/// or map Dispose throws. Disposing false goes to the base, which does nothing in that
		/// case.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					CleanUp();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion // IDisposable
	}
}
