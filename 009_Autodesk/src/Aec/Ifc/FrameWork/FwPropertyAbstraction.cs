/*
 * Disposable base for property objects that wraps a native implementation pointer and sets and
 * checks its handle through native entry points. The id constructor runs Initialize, passes the id
 * to the native side, then caches the step id from GetOdIfcLineNumber; the default constructor
 * leaves the handle unset. Generate returns early when no handle is set. It compares the logger's
 * warning count before and after, so any new warning adds an empty-item warning, and it turns an
 * FwException into an FwObjectException. Dispose(true) frees the native object once;
 * Dispose(false) calls OnFinalize.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwPropertyAbstraction: IDisposable
	{
		[DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmh", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
		private static extern unsafe void NativeSetHandle(IntPtr _this, OdDAIObjectId* hId);

		[DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmg", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool NativeHasHandle(IntPtr _this);

		[DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmi", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
		private static extern void NativeDestruct(IntPtr _this);

		[DllImport("AecIfcFrameworkCpp.dll", EntryPoint="delete", ExactSpelling=true)]
		private static extern void NativeDelete(IntPtr pObject, ulong size);

		private unsafe OdIfcPropertyAbstraction* m_pOdImp;
		private bool m_alreadyDisposed;
		private bool m_bIsRetrieved;
		/// <summary>
		/// Line number cached by the id constructor; it stays 0 for objects built with the default
		/// constructor.
		/// </summary>
		private ulong m_stepId;
		public unsafe FwPropertyAbstraction(OdDAIObjectId *hOdId)
		{
			this.m_pOdImp = null;
			this.m_alreadyDisposed = false;
			this.m_bIsRetrieved = false;
			Initialize();
			// Initialize runs before the handle is set, and the step id is read only after this
			// call.
			NativeSetHandle((IntPtr) this.m_pOdImp, hOdId);
			GC.KeepAlive(this);
			this.m_stepId = this.GetOdIfcLineNumber();
		}

		public FwPropertyAbstraction()
		{
			m_alreadyDisposed = false;
			m_bIsRetrieved = false;
			Initialize();
		}

		private void DisposeManaged()
		{
			if (!m_alreadyDisposed) {
				DeleteUnmanaged();
				m_alreadyDisposed = true;
			}
		}

		public virtual void Generate()
		{
			object[] warningArgs;
			object[] errorArgs;
			int warningCount;
			// Taken before the try so the finally compares against the count at entry.
			warningCount = AppLogger.GetMessageStackWarningCount();
			try
			{
				if (!HasOdIfcHandle())
				{
					GC.KeepAlive(this);
					return;					
				}
			}
			catch (FwException exception)
			{
				AppLogger.LogException(exception);
				errorArgs = new object[] { "FwPropertyAbstraction" };
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, errorArgs);
			}
			finally
			{
				if (warningCount != AppLogger.GetMessageStackWarningCount())
				{
					warningArgs = new object[] { "FwPropertyAbstraction" };
					AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, warningArgs));
				}
			}
			GC.KeepAlive(this);
		}

		public unsafe void SetIfcHandle(OdDAIObjectId *hId)
		{
			// Can be called after construction to bind a handle; KeepAlive keeps this object alive
			// until the native call returns.
			NativeSetHandle((IntPtr) this.m_pOdImp, hId);
			GC.KeepAlive(this);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool HasOdIfcHandle()
		{
			bool hasHandle;
			hasHandle = NativeHasHandle((IntPtr) this.m_pOdImp);
			GC.KeepAlive(this);
			return hasHandle;
		}

		public bool IsRetrieved
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return m_bIsRetrieved;
			}
		}

		public ulong GetStepID()
		{
			return m_stepId;
		}

		protected unsafe void DeleteUnmanaged()
		{
			OdIfcPropertyAbstraction* pImp;
			pImp = m_pOdImp;
			if (pImp != null)
			{
				NativeDestruct((IntPtr) pImp);
				// The native destructor runs first, then the memory is released; the pointer is
				// cleared afterward so a second call does nothing.
				NativeDelete((IntPtr) pImp, 16UL);
			}
			m_pOdImp = null;
		}

		private void Destroy()
		{
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
				// The return skips OnFinalize, so each call takes exactly one of the two paths.
				return;
			}
			
			OnFinalize();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
