/*
 * Concrete material usage for profile sets that can be created empty or bound to a native object
 * id. Its Generate override runs only when no native handle is set. It calls the base Generate
 * inside the same warning-count and exception wrapping, naming itself in the messages. Disposal
 * only sets a once-only flag before handing on to the base.
 */
using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwMaterialProfileSetUsage: FwMaterialUsageDefinition
	{
		private bool m_alreadyDisposed;

		// throw the exception after clean up
		public unsafe FwMaterialProfileSetUsage(OdDAIObjectId *hOdId): base(hOdId)
		{
			bool disposeFlag = false;
			try
			{
				// The id is dereferenced and passed by value; if this call throws, disposeFlag
				// stays false and the finally disposes the base before the exception propagates.
				SetIfcHandle(*hOdId);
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

		public FwMaterialProfileSetUsage()
		{
		}

		private void DisposeManaged()
		{
			if (!m_alreadyDisposed) {
				m_alreadyDisposed = true;
			}
		}

		public override void Generate()
		{
			object[] warningArgs;
			object[] errorArgs;
			int warningCount;
			if (!HasOdIfcHandle())
			{
				warningCount = AppLogger.GetMessageStackWarningCount();
				try
				{					
					base.Generate();
				}
				catch (FwException exception)
				{
					AppLogger.LogException(exception);
					errorArgs = new object[] { "FwMaterialProfileSetUsage" };
					throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, errorArgs);
				}
				finally
				{
					if (warningCount != AppLogger.GetMessageStackWarningCount())
					{
						warningArgs = new object[] { "FwMaterialProfileSetUsage" };
						AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, warningArgs));
					}
				}
				GC.KeepAlive(this);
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
						m_alreadyDisposed = true;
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
