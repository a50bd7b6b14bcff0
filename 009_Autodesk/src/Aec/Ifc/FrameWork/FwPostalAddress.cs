/*
 * Postal address on top of the base address type, holding seven string fields. The three
 * constructors (copy, from a handle, and default with role kNull) each call Initialize first, so
 * every field starts as the empty string rather than null. The copy constructor then overwrites
 * the fields from the source. Disposal releases nothing of its own and passes on to the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwPostalAddress : FwAddress
	{
		public string BuildingAddress
		{
			get
			{
				return this.m_buildingAddress;
			}
			set
			{
				this.m_buildingAddress = value;
			}
		}

		public string InternalLocation
		{
			get
			{
				return this.m_internalLocation;
			}
			set
			{
				this.m_internalLocation = value;
			}
		}

		public string PostalBox
		{
			get
			{
				return this.m_postalBox;
			}
			set
			{
				this.m_postalBox = value;
			}
		}

		public string Town
		{
			get
			{
				return this.m_town;
			}
			set
			{
				this.m_town = value;
			}
		}

		public string Region
		{
			get
			{
				return this.m_region;
			}
			set
			{
				this.m_region = value;
			}
		}

		public string PostalCode
		{
			get
			{
				return this.m_postalCode;
			}
			set
			{
				this.m_postalCode = value;
			}
		}

		public string Country
		{
			get
			{
				return this.m_country;
			}
			set
			{
				this.m_country = value;
			}
		}

		/// <summary>
		/// The copy keeps the base state and takes every postal field from the source.
		/// </summary>
		public FwPostalAddress(FwPostalAddress obj) : base(obj)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				// Initialize runs before the copying, so every field is reset and then
				// overwritten. Because strings are immutable, sharing the source's references is
				// enough.
				this.Initialize();
				this.m_internalLocation = obj.m_internalLocation;
				this.m_buildingAddress = obj.m_buildingAddress;
				this.m_postalBox = obj.m_postalBox;
				this.m_town = obj.m_town;
				this.m_region = obj.m_region;
				this.m_postalCode = obj.m_postalCode;
				this.m_country = obj.m_country;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					// This runs only when the body has not finished, which disposes the base part
					// of a half-built copy.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Fields come from Initialize only; nothing is read from the handle here.
		/// </summary>
		public unsafe FwPostalAddress(OdDAIObjectId* hOdAddress) : base(hOdAddress)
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
		public FwPostalAddress() : base(enumRole.kNull)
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
			this.m_internalLocation = string.Empty;
			this.m_buildingAddress = string.Empty;
			this.m_postalBox = string.Empty;
			this.m_town = string.Empty;
			this.m_region = string.Empty;
			this.m_postalCode = string.Empty;
			this.m_country = string.Empty;
		}

		private void Destroy()
		{
		}

		/// <summary>
		/// Only the flag changes here. When disposing, the base is disposed in a finally; otherwise
		/// it is disposed with false.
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

		private string m_buildingAddress;

		private string m_internalLocation;

		private string m_postalBox;

		private string m_town;

		private string m_region;

		private string m_postalCode;

		private string m_country;

		private bool m_alreadyDisposed;
	}
}
