/*
 * Reports a section style's UseObjectDisplayProperty setting as a property value, returning null
 * for any object that is not a Section2dStyle.
 */
using Autodesk.Aec.PropertyManagement;
using PM = Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class UseObjectDisplayPropertiesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		public UseObjectDisplayPropertiesDescriptor()
		{
			Name = "UseObjectDisplayProperties";
			DisplayName = StringResourceManager.GetString("Section2dStyle.UseObjectDisplayProperties");
			ValueProvider = this;
		}

		public virtual object getPropertyValue(object obj)
		{
			if (!(obj is Autodesk.Aec.DatabaseServices.Section2dStyle))
			{
				return null;
			}
			Autodesk.Aec.DatabaseServices.Section2dStyle style = obj as Autodesk.Aec.DatabaseServices.Section2dStyle;
			// The setting is handed back as an object for the property framework to display.
			return style.UseObjectDisplayProperty;
		}
	}
}
