/*
 * Property provider for slab-like objects that allows multiple objects and handles selection
 * filter changes, reusing SlabBaseObjectProperties for naming.
 */
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase
{
	public class SlabBasePropertyProvider : _GSimplePropertyProvider<SlabBaseObjectProperties, Autodesk.Aec.Arch.DatabaseServices.SlabBase>
	{
		public SlabBasePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
			: base(obj1, obj2, parentProvider, multiObject: true, handlesSelectionFilterChanges: true)
		{
			// A top-level provider takes the first object's slab or roof slab name, falling back
			// to the second when the first gives null. If both give null, the default name stays.
			if (parentProvider == null)
			{
				string displayName = SlabBaseObjectProperties.getDisplayName(obj1);
				string displayName2 = SlabBaseObjectProperties.getDisplayName(obj2);
				if (displayName != null)
				{
					DisplayName = displayName;
				}
				else if (displayName2 != null)
				{
					DisplayName = displayName2;
				}
			}
		}

		public SlabBasePropertyProvider()
			: base(multiObject: true)
		{
		}

		protected override string getLocalString()
		{
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecArchBaseResourceDll, (uint)SlabBaseObjectProperties.Constants.AECAA_STR_DISPLAYNAME_AECDBSLAB_SLAB_BASE);
			return localizableString.LocalText;
		}
	}
}
