using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public abstract class FwSolid : FwGeometry
	{
		/// <summary>
		/// Validates the content of the object
		/// </summary>
		public override void Generate() 
		{
			// Only objects bound to a native handle are validated; objects built in memory skip
			// Generate entirely.
			if (HasOdHandle())
			{
				// The warning count is taken first so that any warnings added during base
				// validation can be detected afterwards.
				int warningCount = AppLogger.GetMessageStackWarningCount();
				try
				{
					base.Generate();
				}
				catch (FwException e)
				{
					AppLogger.LogException(e);
					// The original error is logged first, then replaced by a code-2002 error
					// naming this class.
					throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { "FwSolid" });
				}
				finally
				{
					// Runs on both success and failure, so the code-2005 warning is logged
					// whenever base validation added warnings.
					if (warningCount != AppLogger.GetMessageStackWarningCount())
						AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, new object[] { "FwSolid" }));
				}
				GC.KeepAlive(this);
			}
		}
		
		unsafe protected FwSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
		{
		}

		protected FwSolid(FwSolid obj) : base(obj)
		{
		}

		protected FwSolid()
		{
		}

		private void Initialize()
		{
		}

		private void Destroy()
		{
		}
	}
	/// <summary>
	/// Represents a base primitive solid of the faceted brep or other solid representations
	/// </summary>
	public abstract class FwPrimitiveSolid : FwSolid
	{
		/// <summary>
		/// Validates the content of the object
		/// </summary>
		public override void Generate() 
		{
			// Validation runs only for handle-bound objects, and the FwSolid step also runs inside
			// base.Generate.
			if (HasOdHandle())
			{
				int warningCount = AppLogger.GetMessageStackWarningCount();
				try
				{
					base.Generate();
				}
				catch (FwException e)
				{
					AppLogger.LogException(e);
					// When validation fails, both levels log; the error thrown by FwSolid is
					// logged here and replaced with a code-2002 error naming this class.
					throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { "FwPrimitiveSolid" });
				}
				finally
				{
					if (warningCount != AppLogger.GetMessageStackWarningCount())
						AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, new object[] { "FwPrimitiveSolid" }));
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Represents the centre of the primitive.
		/// </summary>
		protected FwCoordinate m_position;

		/// <summary>
		/// The coordinate of the centre of the primitive.
		/// </summary>
		public FwCoordinate Position
		{
			get {return this.m_position;}
		}

		private bool m_alreadyDisposed = false;
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj"></param>
		public FwPrimitiveSolid(FwPrimitiveSolid obj) : base(obj)
		{
			this.m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.m_position = null;
				// The position is cloned, as Destroy disposes it, so each solid disposes its own.
				this.m_position = obj.m_position?.Clone();
				GC.KeepAlive(this);
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}
		/// <summary>
		/// Loading constructor
		/// </summary>
		/// <param name="hOdItem"></param>
		unsafe public FwPrimitiveSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
		{
			Boolean bNoThrow = false;
			try
			{
				// A loaded solid starts with no position; subclasses reading Position must handle
				// null.
				this.m_position = null;
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		/// <summary>
		/// Constructs a primitive solid by position.
		/// </summary>
		/// <param name="position"></param>
		public FwPrimitiveSolid(FwCoordinate position)
		{
			this.m_alreadyDisposed = false;
			Boolean bNoThrow = false;
			try
			{
				this.m_position = position;
				bNoThrow = true;
			}
			finally
			{
				if ( ! bNoThrow )
					base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
			}
		}

		private void Initialize()
		{
			this.m_position = null;
		}

		private void Destroy()
		{
			if (this.m_position != null)
			{
				((IDisposable)this.m_position).Dispose();
				this.m_position = null;
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag stops the position from being disposed twice on repeated Dispose
					// calls.
					if (!m_alreadyDisposed)
					{
						Destroy();
						m_alreadyDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
