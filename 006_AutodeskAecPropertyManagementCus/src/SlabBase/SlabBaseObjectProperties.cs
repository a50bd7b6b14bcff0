/*
 * Describes slabs and roof slabs through a single Edges descriptor. Top-level nodes are named
 * after the concrete kind, and a generic slab base name serves as the local string.
 */
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase
{
	public class SlabBaseObjectProperties : _GSimpleObjectProperties<Autodesk.Aec.Arch.DatabaseServices.SlabBase>
	{
		internal enum Constants
		{
			AECAA_STR_DISPLAYNAME_AECDBROOFSLAB_ROOF_SLAB = 14754,
			AECAA_STR_DISPLAYNAME_AECDBSLAB_SLAB = 14758,
			AECAA_STR_DISPLAYNAME_AECDBSLAB_SLAB_BASE = 14759
		}

		public SlabBaseObjectProperties()
		{
		}

		public SlabBaseObjectProperties(object obj)
			: base(obj)
		{
			initializeDisplayName(obj);
		}

		public SlabBaseObjectProperties(object obj, IObjectProperties parent)
			: base(obj, parent)
		{
			initializeDisplayName(obj);
		}

		internal static string getDisplayName(object obj)
		{
			LocalizableString localizableString = null;
			// RoofSlab is tested before Slab, so an object matching both gets the roof slab name.
			// Anything else, including null, gives null.
			if (obj is Autodesk.Aec.Arch.DatabaseServices.RoofSlab)
			{
				localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecArchBaseResourceDll, (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBROOFSLAB_ROOF_SLAB);
			}
			else if (obj is Autodesk.Aec.Arch.DatabaseServices.Slab)
			{
				localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecArchBaseResourceDll, (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBSLAB_SLAB);
			}
			return localizableString?.LocalText;
		}

		private void initializeDisplayName(object obj)
		{
			// Only a node without a parent is renamed, and a null name keeps the default.
			if (base.Parent == null)
			{
				string displayName = getDisplayName(obj);
				if (displayName != null)
				{
					DisplayName = displayName;
				}
			}
		}

		protected override string getLocalString()
		{
			// Generic slab base name, used regardless of the concrete type.
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecArchBaseResourceDll, (uint)Constants.AECAA_STR_DISPLAYNAME_AECDBSLAB_SLAB_BASE);
			return localizableString.LocalText;
		}

		protected override void addPropertyDescriptors()
		{
			m_properties.Add(new EdgesDescriptor());
		}
	}
}
