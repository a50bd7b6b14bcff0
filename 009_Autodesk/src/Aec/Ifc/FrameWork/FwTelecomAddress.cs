/*
 * Telecom address on top of the base address type, holding five string fields. The copy, handle
 * and default constructors each call Initialize first, so fields start as the empty string rather
 * than null. The copy constructor then overwrites them from the source. Disposal holds nothing of
 * its own and passes on to the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwTelecomAddress : FwAddress
	{
		public string TelephoneNumbers
		{
			get
			{
				return this.m_telephoneNumbers;
			}
			set
			{
				this.m_telephoneNumbers = value;
			}
		}

		public string FacsimileNumbers
		{
			get
			{
				return this.m_facsimileNumbers;
			}
			set
			{
				this.m_facsimileNumbers = value;
			}
		}

		public string PagerNumber
		{
			get
			{
				return this.m_pagerNumber;
			}
			set
			{
				this.m_pagerNumber = value;
			}
		}

		public string ElectronicMailAddresses
		{
			get
			{
				return this.m_electronicMailAddresses;
			}
			set
			{
				this.m_electronicMailAddresses = value;
			}
		}

		public string WwwHomePageURL
		{
			get
			{
				return this.m_wwwHomePageURL;
			}
			set
			{
				this.m_wwwHomePageURL = value;
			}
		}

		/// <summary>
		/// The copy keeps the base state and takes every telecom field, numbers
		/// and addresses included, from the source.
		/// </summary>
		public FwTelecomAddress(FwTelecomAddress obj) : base(obj)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				// Reset first, then copied. Because strings are immutable, sharing the references
				// with the source keeps the two objects independent.
				this.Initialize();
				this.m_telephoneNumbers = obj.m_telephoneNumbers;
				this.m_facsimileNumbers = obj.m_facsimileNumbers;
				this.m_pagerNumber = obj.m_pagerNumber;
				this.m_electronicMailAddresses = obj.m_electronicMailAddresses;
				this.m_wwwHomePageURL = obj.m_wwwHomePageURL;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					// This runs only if the body has not finished, and disposes the base part of
					// the half-built copy.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Fields come from Initialize only; nothing is read from the handle here.
		/// </summary>
		public unsafe FwTelecomAddress(OdDAIObjectId* hOdAddress) : base(hOdAddress)
		{
			bool constructed = false;
			try
			{
				this.Initialize();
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

		/// <summary>
		/// The base is created with the role kNull.
		/// </summary>
		public FwTelecomAddress() : base(enumRole.kNull)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.Initialize();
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

		/// <summary>
		/// Each field becomes the empty string, so getters return empty text until a setter stores
		/// something else.
		/// </summary>
		private void Initialize()
		{
			this.m_telephoneNumbers = string.Empty;
			this.m_facsimileNumbers = string.Empty;
			this.m_pagerNumber = string.Empty;
			this.m_electronicMailAddresses = string.Empty;
			this.m_wwwHomePageURL = string.Empty;
		}

		private void Destroy()
		{
		}

		/// <summary>
		/// Only the flag changes; the base is disposed in a finally when disposing, and with false
		/// otherwise.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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

		private string m_telephoneNumbers;

		private string m_facsimileNumbers;

		private string m_pagerNumber;

		private string m_electronicMailAddresses;

		private string m_wwwHomePageURL;

		private bool m_alreadyDisposed;
	}
}
