/*
 * Style that adds a covering type to the base style; the type is kNOTDEFINED whether the object is
 * built from a handle or from a name. It holds nothing of its own to release, so Dispose(true)
 * only sets m_alreadyDisposed before passing to the base, and Dispose(false) passes straight
 * through.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwCoveringStyle : FwStyleBase
	{
		public enumCoveringType CoveringType
		{
			get
			{
				return this.m_CoveringType;
			}
			set
			{
				this.m_CoveringType = value;
			}
		}

		/// <summary>
		/// If the body throws, the finally disposes the base part so a half-built object does not
		/// keep it.
		/// </summary>
		public unsafe FwCoveringStyle(OdDAIObjectId* hOdType) : base(hOdType)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.m_CoveringType = enumCoveringType.kNOTDEFINED;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public FwCoveringStyle(ref string name) : base(ref name)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.m_CoveringType = enumCoveringType.kNOTDEFINED;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void ReleaseManaged()
		{
			if (!this.m_alreadyDisposed)
			{
				this.m_alreadyDisposed = true;
			}
		}

		private void Initialize()
		{
			this.m_alreadyDisposed = false;
			this.m_CoveringType = enumCoveringType.kNOTDEFINED;
		}

		private void Destroy()
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The base is disposed in a finally, so it runs whatever happens to the flag update.
			if (disposing)
			{
				try
				{
					if (!this.m_alreadyDisposed)
					{
						this.m_alreadyDisposed = true;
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

		private enumCoveringType m_CoveringType;

		private bool m_alreadyDisposed;
	}
}
