/*
 * Extended property set that also carries a profile definition. The public constructor passes the
 * name, description and property list to the base and stores the profile. The handle constructor
 * leaves the profile null. Disposal only sets m_alreadyDisposed and does not dispose the profile.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwProfileProperties : FwExtendedProperties
	{
		public FwProfile ProfileDefinition
		{
			get
			{
				return this.m_profileDef;
			}
			set
			{
				this.m_profileDef = value;
			}
		}

		internal unsafe FwProfileProperties(OdDAIObjectId* hId) : base(hId)
		{
		}

		/// <summary>
		/// The profile is stored as given and is not disposed with this object.
		/// </summary>
		public FwProfileProperties(string in_name, string in_description, IList<FwProperty> in_propertyList, FwProfile in_profile) : base(in_name, in_description, in_propertyList)
		{
			this.m_profileDef = in_profile;
			this.m_alreadyDisposed = false;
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
		}

		private void Destroy()
		{
		}

		/// <summary>
		/// The base is disposed in a finally when disposing, and directly otherwise.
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

		private FwProfile m_profileDef;

		private bool m_alreadyDisposed;
	}
}
