/*
 * Models a derived unit as a list of named units, each with an integer exponent, plus a derived
 * unit kind and a user-defined label. A unit is built either from a native object id, which wraps
 * m_pOdImp and records a step id, or from a caller-supplied element list. Dispose(true) runs
 * CleanUp once, which releases unmanaged state and then disposes each named unit. Dispose(false)
 * only releases unmanaged state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwDerivedUnit : IDisposable
    {
		/// <summary>
		/// One factor of the derived unit: a named unit raised to an integer exponent.
		/// </summary>
		public struct Elements
		{
			public FwNamedUnit unit;
			public int   exponent;
		}

        private enumDerivedUnit       m_derivedUnitElements;
        private IList<Elements>       m_elements;
        private string				  m_userDefinedLabel;

		private unsafe OdDAIObject* m_pOdImp;

		private bool m_alreadyDisposed;
		private bool m_bIsRetrieved;

		private UInt64 m_stepId;

		unsafe public FwDerivedUnit(OdDAIObjectId* hUnit)
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
			unsafe
			{
				MdCreateDAIObject(m_pOdImp, hUnit);
			}
			// The step id is set only here, so a unit built from an element list reports 0 from
			// GetStepID.
			m_stepId = GetOdIfcLineNumber();
		}

		/// <summary>
		/// The caller's list is stored as is, not copied, so Destroy later disposes its units and
		/// clears that same list.
		/// </summary>
		public FwDerivedUnit(IList<Elements> ele, enumDerivedUnit unit)
		{
            m_derivedUnitElements = unit;
            m_elements = ele;
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
			m_userDefinedLabel = "";
		}

		private void CleanUp()
		{
			if (!m_alreadyDisposed)
			{
				// Unmanaged release comes before the element units are disposed, and both happen
				// only on the first call.
				FinalizeUnmanaged();
				Destroy();
				m_alreadyDisposed = true;
			}
		}

		public string UserDefinedType
		{
			get { return m_userDefinedLabel; }
			set { m_userDefinedLabel = value; }
		}

		// OdDAIObject facade
		unsafe public void SetOdIfcHandle(OdDAIObjectId* hOdId)
		{
			// Re-attaching a handle leaves m_stepId at its earlier value, unlike the handle
			// constructor.
			MdCreateDAIObject(m_pOdImp, hOdId);
			GC.KeepAlive(this);
		}
		
		unsafe public bool HasOdIfcHandle()
		{
			bool a_value = ThreeDGDisplay.IsDAPIValidAndNotErased(m_pOdImp);
			GC.KeepAlive(this);
			return a_value;
		}

		public bool IsRetrieved
		{
			get { return m_bIsRetrieved; }
		}

		public UInt64 GetStepID()
		{
			return m_stepId;
		}

		unsafe protected void DeleteUnmanaged()
		{
            // The native object is deleted before its memory is freed; a null pointer skips both
            // calls.
            OdDAIObject* pOdImp = m_pOdImp;
			if (pOdImp != null)
			{
                MdDeleteDAIObject(pOdImp);
                MdFreeDAIObject(pOdImp);
			}
			GC.KeepAlive(this);
		}

		private void Destroy()
		{
			IList<Elements> elements = m_elements;
			if (elements != null)
			{
				// Each element is a struct copy, but unit is a reference, so Dispose reaches the
				// unit object stored in the list. Null units are skipped.
				foreach (Elements element in elements)
				{
					FwNamedUnit iUnitComponent = element.unit;
					if (iUnitComponent != null)
					{
						((IDisposable)iUnitComponent).Dispose();
					}
				}
				m_elements.Clear();
			}
			GC.KeepAlive(this);
		}

		#region IDisposable Members

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CleanUp();
			}
			else
			{
				FinalizeUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
