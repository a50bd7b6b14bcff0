/*
 * Holds the purpose and description shared by address objects, plus an optional native IFC handle.
 * Subclasses copy, wrap or create an address through the protected constructors. Dispose clears
 * the handle once.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>An address (IfcAddress): its purpose and description; postal and telecom addresses derive from it.</summary>
	public abstract class FwAddress : IDisposable
	{
		private unsafe OdDAIObjectId* m_hOdAddress;
		private enumRole m_purpose;
		private string m_description = string.Empty;
		private bool m_alreadyDisposed;

		/// <summary>
		/// A copy keeps purpose and description but no native handle, so HasOdIfcHandle returns
		/// false on it.
		/// </summary>
		protected FwAddress(FwAddress obj)
		{
			m_purpose = obj.m_purpose;
			m_description = obj.m_description;
		}

		protected unsafe FwAddress(OdDAIObjectId* hOdAddress)
		{
			m_hOdAddress = hOdAddress;
		}

		protected FwAddress(enumRole purpose)
		{
			m_purpose = purpose;
		}

		public enumRole Purpose { get { return m_purpose; } set { m_purpose = value; } }
		/// <summary>
		/// A null description is stored as an empty string, so the getter never returns null.
		/// </summary>
		public string Description { get { return m_description; } set { m_description = value ?? string.Empty; } }

		public unsafe bool HasOdIfcHandle()
		{
			return m_hOdAddress != null;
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
			m_hOdAddress = null;
		}
	}
}
