/*
 * Style that adds a plate type to the base style; the type is kNOTDEFINED whether the object is
 * built from a handle or from a name. It owns nothing extra, so Dispose(true) only sets
 * m_alreadyDisposed and then disposes the base, and Dispose(false) passes straight to the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwPlateStyle : FwStyleBase
	{
		public enumPlateType PlateType
		{
			get
			{
				return this.m_PlateType;
			}
			set
			{
				this.m_PlateType = value;
			}
		}

		/// <summary>
		/// If the body throws, the finally disposes the base part before the exception leaves the
		/// constructor.
		/// </summary>
		public unsafe FwPlateStyle(OdDAIObjectId* hOdType) : base(hOdType)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.m_PlateType = enumPlateType.kNOTDEFINED;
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

		public FwPlateStyle(ref string name) : base(ref name)
		{
			bool constructed = false;
			try
			{
				this.m_alreadyDisposed = false;
				this.m_PlateType = enumPlateType.kNOTDEFINED;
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
			this.m_PlateType = enumPlateType.kNOTDEFINED;
		}

		private void Destroy()
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The base disposal sits in a finally, so it always runs after the flag is set.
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

		private enumPlateType m_PlateType;

		private bool m_alreadyDisposed;
	}
}
