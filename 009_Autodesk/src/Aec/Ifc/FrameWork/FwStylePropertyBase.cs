/*
 * Abstract base that ties a style property to a native object through m_pOdImp. The handle
 * constructor and SetIfcHandle attach the native object and record its step id. The default
 * constructor leaves the step id at 0. Retrieve sets IsRetrieved once. Dispose(true) deletes and
 * frees the native object once through CleanUp, while Dispose(false) calls FinalizeUnmanaged
 * instead.
 */
using System;
using System.Runtime.InteropServices;


// open design namespaces
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// The geometry style, it is an abstract class presenting
	/// Profile style, wall style,floor style
	/// </summary>
	public abstract partial class FwStylePropertyBase : IDisposable
	{
		public abstract void Generate();

		unsafe internal FwStylePropertyBase(OdDAIObjectId* hOdType)
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
			unsafe
			{
				MdCreateDAIObject(m_pOdImp, hOdType);
			}
			// Keeps this instance reachable across the native attach, before the step id is read.
			GC.KeepAlive(this);
			m_stepId = GetOdIfcLineNumber();
		}

		public FwStylePropertyBase()
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
		}


		private void CleanUp()
		{
			if (!m_alreadyDisposed)
			{
				DeleteUnmanaged();
				m_alreadyDisposed = true;
			}
		}

		/// <summary>
		/// Overrides that want IsRetrieved to become true must call this base method.
		/// </summary>
		public virtual void Retrieve()
		{
			if (!m_bIsRetrieved)
			{
				m_bIsRetrieved = true;
			}
		}

		public bool IsRetrieved
		{
			get { return m_bIsRetrieved; }
		}
		public UInt64 GetStepID()
		{
			return m_stepId;
		}

		/// <summary>
		/// Attaching a new handle also refreshes m_stepId, so GetStepID follows the latest handle.
		/// </summary>
		unsafe internal void SetIfcHandle(OdDAIObjectId* hOdtype)
		{
			MdCreateDAIObject(m_pOdImp, hOdtype);
			GC.KeepAlive(this);
			m_stepId = GetOdIfcLineNumber();
		}

		unsafe internal bool HasOdIfcHandle()
		{
			bool a_value = ThreeDGDisplay.IsDAPIValidAndNotErased(m_pOdImp);
			GC.KeepAlive(this);
			return a_value;
		}
		/// <summary>
		/// The native object is deleted before its memory is freed; a null pointer skips both
		/// calls.
		/// </summary>
		unsafe private void DeleteUnmanaged()
		{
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
		}

		#region IDisposable Members
		/// <summary>
		/// Dispose(true) releases the native object through DeleteUnmanaged; during finalization
		/// FinalizeUnmanaged is used instead.
		/// </summary>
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

		unsafe private OdDAIObject* m_pOdImp;

		private bool m_alreadyDisposed;
		private bool m_bIsRetrieved;

		private UInt64 m_stepId;

		#endregion
	}

}
