/*
 * Abstract base for layout styles that holds the division, infill, frame and mullion definition
 * lists and one layout assignment. Frames and mullions share the FwLayoutMullion type. Subclasses
 * supply Retrieve and Generate and can extend disposal by overriding Dispose(bool).
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;


// open design namespaces

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public abstract class FwLayoutStyle : IDisposable
	{
		private IList<FwLayoutDivision> m_divisionDefinitions;
		private IList<FwLayoutInfill> m_infillDefinitions;
		private IList<FwLayoutMullion> m_frameDefinitions;
		private IList<FwLayoutMullion> m_mullionDefinitions;
		private FwLayoutAssignment m_assignment;

		public abstract void Retrieve();
		public abstract void Generate();

		#region Constructors

		/// <summary>
		/// Neither constructor creates the lists or the assignment, so each property reads null
		/// until a caller assigns it.
		/// </summary>
		public FwLayoutStyle()
		{
		}

		public FwLayoutStyle(ref string name)
		{
		}

		#endregion // Constructors

		#region IDisposable
		private void CleanUp()
		{
		}
		#endregion // IDisposable


		// properties
		public IList<FwLayoutDivision> DivisionDefinitions
		{
			get { return m_divisionDefinitions; }
			set { m_divisionDefinitions = value; }
		}
		public IList<FwLayoutInfill> InfillDefinitions
		{
			get { return m_infillDefinitions; }
			set { m_infillDefinitions = value; }
		}
		public IList<FwLayoutMullion> FrameDefinitions
		{
			get { return m_frameDefinitions; }
			set { m_frameDefinitions = value; }
		}
		public IList<FwLayoutMullion> MullionDefinitions
		{
			get { return m_mullionDefinitions; }
			set { m_mullionDefinitions = value; }
		}
		public FwLayoutAssignment Assignment
		{
			get { return m_assignment; }
			set { m_assignment = value; }
		}

		#region IDisposable
		/// <summary>
		/// Disposing does not dispose the assigned lists or the assignment, so whoever created
		/// those objects releases them.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CleanUp();
			}
		}

		/// <summary>
		/// SuppressFinalize follows the virtual Dispose(true), so subclass cleanup has already run
		/// at that point.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion

	}
}
