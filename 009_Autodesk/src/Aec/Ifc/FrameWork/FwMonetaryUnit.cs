/*
 * Currency unit that holds either a native entity handle passed in or a currency string. Generate
 * throws unless the file is open, Retrieve throws unless a handle is held, and Dispose only nulls
 * the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A currency unit (IfcMonetaryUnit). Written by Generate and read by Retrieve through the native writer.
	/// </summary>
	public class FwMonetaryUnit : IDisposable
	{
		private unsafe OdDAIObjectId* m_hOdUnit;
		private string m_currency;
		private bool m_alreadyDisposed;

		public unsafe FwMonetaryUnit(OdDAIObjectId* hUnit)
		{
			m_hOdUnit = hUnit;
			m_currency = string.Empty;
		}

		public FwMonetaryUnit(string currency)
		{
			// A null currency becomes empty, as in the setter.
			m_currency = currency ?? string.Empty;
		}

		public string Currency { get { return m_currency; } set { m_currency = value ?? string.Empty; } }

		public unsafe bool HasOdIfcHandle()
		{
			return m_hOdUnit != null;
		}

		public unsafe void GetOdIfcHandle(OdDAIObjectId* handle)
		{
			// Callers check HasOdIfcHandle first; the handle is copied by value into the caller's
			// buffer.
			if (m_hOdUnit == null)
				throw new FwException("Always use HasOdHandle to check for handle first before calling GetHandle method");
			*handle = *m_hOdUnit;
		}

		public void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwMonetaryUnit) });
		}

		public void Retrieve()
		{
			if (!HasOdIfcHandle())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwMonetaryUnit) });
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Repeated Dispose calls return here. The handle is nulled but not freed, because this
			// class never allocated it.
			if (m_alreadyDisposed)
				return;
			m_alreadyDisposed = true;
			m_hOdUnit = null;
		}
	}
}
