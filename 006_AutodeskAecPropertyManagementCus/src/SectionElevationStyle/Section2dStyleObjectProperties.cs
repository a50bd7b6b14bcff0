/*
 * Describes a section/elevation style with two properties: its custom line work rules and whether
 * it uses object display properties. The node is named with a localized string from the AEC base
 * resources.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class Section2dStyleObjectProperties : _GSimpleObjectProperties<Section2dStyle>
	{
		internal enum Constants
		{
			AECB_STR_DISPLAYNAME_AECDB2DSECTION_STYLE = 13618
		}

		public Section2dStyleObjectProperties()
		{
		}

		public Section2dStyleObjectProperties(object obj)
			: base(obj)
		{
		}

		public Section2dStyleObjectProperties(object obj, IObjectProperties parent)
			: base(obj, parent)
		{
		}

		protected override string getLocalString()
		{
			return getLocalizedName();
		}

		protected override void addPropertyDescriptors()
		{
			m_properties.Add(new LineWorkRulesDescriptor());
			m_properties.Add(new UseObjectDisplayPropertiesDescriptor());
		}

		/// <summary>
		/// Shared with Section2dStylePropertyProvider, so the provider and its object properties
		/// show the same name.
		/// </summary>
		internal static string getLocalizedName()
		{
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecBaseResourceDll, (uint)Constants.AECB_STR_DISPLAYNAME_AECDB2DSECTION_STYLE);
			return localizableString.LocalText;
		}
	}
}
