/*
 * Abstract property container holding a name, a description and a list of properties. It is built
 * either from a native object id, which goes to the property base, or from plain values. Disposal
 * sets a once-only flag and then hands on to the base Dispose. The base call sits in a finally, so
 * it runs even if the flag step throws.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public abstract class FwExtendedProperties: FwPropertyAbstraction
	{
		private string m_name;
		private string m_description;
		private IList<FwProperty> m_propertyList;
		private bool m_alreadyDisposed;

		/// <summary>
		/// This constructor leaves name, description and list null; only the base receives the id.
		/// </summary>
		public unsafe FwExtendedProperties(OdDAIObjectId *hOdId): base(hOdId)
		{
		}

		public FwExtendedProperties(string in_name, string in_description, IList<FwProperty> in_propertyList)
		{
			m_name = in_name;
			m_description = in_description;
			// The caller's list is kept by reference, so later changes to it show through
			// Properties.
			m_propertyList = in_propertyList;
			m_alreadyDisposed = false;
		}

		private void DisposeManaged()
		{
			if (!m_alreadyDisposed) {
				m_alreadyDisposed = true;
			}
		}

		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		public string Description
		{
			get
			{
				return m_description;
			}
			set
			{
				m_description = value;
			}
		}

		public IList<FwProperty> Properties
		{
			get
			{
				return m_propertyList;
			}
			set
			{
				m_propertyList = value;
			}
		}

		private void Initialize()
		{
		}

		private void Destroy()
		{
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
