/*
 * Exposes a section style's line work rules as a list of CustomLineWorkRule entries. The style's
 * named components are collected first, so that custom component ids can be shown by name.
 */
using Autodesk.Aec.PropertyManagement;
using PM = Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class LineWorkRulesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		public LineWorkRulesDescriptor()
		{
			Name = "CustomLineWorkRules";
			DisplayName = StringResourceManager.GetString("Section2dStyle.LineWorkRules");
			ValueProvider = this;
		}

		public virtual object getPropertyValue(object obj)
		{
			if (!(obj is Autodesk.Aec.DatabaseServices.Section2dStyle))
			{
				return null;
			}
			CustomLineWorkRuleCollection result = null;
			ComponentIdNameMap components = new ComponentIdNameMap();
			Autodesk.Aec.DatabaseServices.Section2dStyle section2dStyle = obj as Autodesk.Aec.DatabaseServices.Section2dStyle;
			Autodesk.Aec.DatabaseServices.LineWorkRuleCollection lineWorkRules = section2dStyle.LineWorkRules;
			int count = lineWorkRules.Count;
			// An empty rule set returns null rather than an empty collection, and the component
			// map is then never filled.
			if (count > 0)
			{
				getLineworkComponents(section2dStyle, ref components);
				result = new CustomLineWorkRuleCollection();
				foreach (Autodesk.Aec.DatabaseServices.LineWorkRule item in lineWorkRules)
				{
					result.Add(new CustomLineWorkRule(item, components));
				}
				// The rule collection is disposed on both branches once it has been read.
				PropertyUtilities.disposeOfObject(lineWorkRules);
			}
			else
			{
				PropertyUtilities.disposeOfObject(lineWorkRules);
			}
			return result;
		}

		private void getLineworkComponents(Autodesk.Aec.DatabaseServices.Section2dStyle style, ref ComponentIdNameMap components)
		{
			Autodesk.Aec.DatabaseServices.LineWorkComponentCollection lineWorkComponents = style.LineWorkComponents;
			int count = lineWorkComponents.Count;
			if (count > 0)
			{
				foreach (Autodesk.Aec.DatabaseServices.LineWorkComponent item in lineWorkComponents)
				{
					// Dictionary.Add throws on a repeated key, so each component id must be unique
					// within the style.
					components.Add(item.Id, item.Name);
				}
				PropertyUtilities.disposeOfObject(lineWorkComponents);
			}
			else
			{
				PropertyUtilities.disposeOfObject(lineWorkComponents);
			}
		}
	}
}
