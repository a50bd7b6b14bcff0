/*
 * Holds a distribution flow element and the list of control elements attached to it, which each
 * constructor creates empty and callers can fill through the property. Dispose(true) disposes each
 * listed element and clears the list at most once, then disposes the base. Dispose(false) only
 * disposes the base.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	unsafe public class FwDistributionFlowElement : FwDistributionElementBase
	{
		unsafe internal FwDistributionFlowElement(OdDAIObjectId* hOdHandle): base(hOdHandle)
		{
			bool constructed = false;
			try
			{
				m_controlElements = new List<FwDistributionControlElement>();
				constructed = true;
			}
			finally
			{
				if(!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		public FwDistributionFlowElement(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
			bool constructed = false;
			try
			{
				m_controlElements = new List<FwDistributionControlElement>();
				constructed = true;
			}
			finally
			{
				if(!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Because m_alreadyDisposed is set after Destroy, later Dispose(true) calls skip Destroy,
		/// so listed elements are not disposed twice.
		/// </summary>
		private void DisposeManaged()
		{
			if(!m_alreadyDisposed)
			{
				Destroy();
				m_alreadyDisposed = true;

			}
		}
		public IList<FwDistributionControlElement> ControlElements
		{
			get { return m_controlElements; }
		}
		void Initialize()
		{
			unsafe
			{
				m_controlElements = new List<FwDistributionControlElement>();
			}
		}
		void Destroy()
		{
			IList<FwDistributionControlElement> dentOwnerList = m_controlElements;
			if(null != dentOwnerList)
			{
				foreach(FwDistributionControlElement pControlElement in dentOwnerList)
				{
					// Null entries are skipped rather than stopping the loop.
					pControlElement?.Dispose();
				}
				m_controlElements.Clear();
			}
			System.GC.KeepAlive(this);
		}
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				// The finally still disposes the base even if disposing a control element throws.
				try
				{
					DisposeManaged();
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
		#region Member Variables
		IList<FwDistributionControlElement> m_controlElements;
		bool m_alreadyDisposed;
		#endregion
	}
}
