/*
 * Turns a section style line work rule into display strings. The constructor resolves the rule's
 * component id and filter flags into localized names through initializeComponent and
 * initializeContext, then copies the rule's color and description. All four are exposed as
 * read-only strings. Component ids above the standard range are resolved through a
 * ComponentIdNameMap that the caller fills from the style's own components.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class CustomLineWorkRule
	{
		/// <summary>
		/// Ids 1 to 3 have fixed names and 4 to 13 are numbered subdivisions; larger ids belong to
		/// style-defined components.
		/// </summary>
		private enum StandardComponent
		{
			DefiningLine = 1,
			Hidden = 2,
			Erased = 3,
			Subdivision01 = 4,
			Subdivision02 = 5,
			Subdivision03 = 6,
			Subdivision04 = 7,
			Subdivision05 = 8,
			Subdivision06 = 9,
			Subdivision07 = 10,
			Subdivision08 = 11,
			Subdivision09 = 12,
			Subdivision10 = 13
		}

		/// <summary>
		/// One bit per context. AnySubdivision 0xFFC is the ten subdivision bits, AnyVisible 0xFFD
		/// adds DefiningLine, and AnyVisibleOrHidden 0xFFF adds Hidden as well.
		/// </summary>
		[System.Flags]
		private enum RuleContext
		{
			DefiningLine = 1,
			Hidden = 2,
			Subdivision01 = 4,
			Subdivision02 = 8,
			Subdivision03 = 0x10,
			Subdivision04 = 0x20,
			Subdivision05 = 0x40,
			Subdivision06 = 0x80,
			Subdivision07 = 0x100,
			Subdivision08 = 0x200,
			Subdivision09 = 0x400,
			Subdivision10 = 0x800,
			SurfaceHatch = 0x1000,
			SectionHatch = 0x2000,
			AnySubdivision = 4092,
			AnyVisible = 4093,
			AnyVisibleOrHidden = 4095
		}

		protected Color m_color;

		/// <summary>
		/// These defaults remain when the id or flags match nothing handled below: component
		/// Unknown, context Other.
		/// </summary>
		protected string m_component = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.Unknown;

		protected string m_context = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.Other;

		protected string m_description = string.Empty;

		public string Component => m_component;

		public string Context => m_context;

		public string Color => m_color.ColorNameForDisplay;

		public string Description => m_description;

		public CustomLineWorkRule()
		{
		}

		public CustomLineWorkRule(Autodesk.Aec.DatabaseServices.LineWorkRule rule, ComponentIdNameMap components)
		{
			initializeComponent(rule.ComponentId, components);
			// Flags are matched as a whole value, not bit by bit, so a combination such as
			// DefiningLine plus Hidden (3) keeps the Other context.
			initializeContext((RuleContext)(int)rule.FilterFlags);
			m_color = rule.Color;
			m_description = rule.Description;
		}

		private void initializeComponent(short componentId, ComponentIdNameMap components)
		{
			switch ((StandardComponent)componentId)
			{
			case StandardComponent.DefiningLine:
				m_component = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.StandardComponent.DefiningLine");
				break;
			case StandardComponent.Hidden:
				m_component = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.Hidden");
				break;
			case StandardComponent.Erased:
				m_component = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.StandardComponent.Erased");
				break;
			default:
				if ((StandardComponent)componentId >= StandardComponent.Subdivision01 && (StandardComponent)componentId <= StandardComponent.Subdivision10)
				{
					string format = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.StandardComponent.SubdivisionFormat");
					// The subdivision number is the id minus 3, e.g. id 7 gives subdivision 4.
					m_component = string.Format(format, componentId - 3);
				}
				else if ((StandardComponent)componentId > StandardComponent.Subdivision10)
				{
					// On a miss TryGetValue sets m_component to null, replacing the Unknown
					// default. Ids of 0 or below match no branch and keep Unknown.
					components.TryGetValue(componentId, out m_component);
				}
				break;
			}
		}

		private void initializeContext(RuleContext context)
		{
			// SurfaceHatch, SectionHatch and every value not listed leave m_context unchanged.
			switch (context)
			{
			case RuleContext.DefiningLine:
				m_context = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.RuleContext.OnDefiningLine");
				break;
			case RuleContext.Hidden:
				m_context = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.Hidden");
				break;
			case RuleContext.Subdivision01:
				m_context = withinSubdivision(1);
				break;
			case RuleContext.Subdivision02:
				m_context = withinSubdivision(2);
				break;
			case RuleContext.Subdivision03:
				m_context = withinSubdivision(3);
				break;
			case RuleContext.Subdivision04:
				m_context = withinSubdivision(4);
				break;
			case RuleContext.Subdivision05:
				m_context = withinSubdivision(5);
				break;
			case RuleContext.Subdivision06:
				m_context = withinSubdivision(6);
				break;
			case RuleContext.Subdivision07:
				m_context = withinSubdivision(7);
				break;
			case RuleContext.Subdivision08:
				m_context = withinSubdivision(8);
				break;
			case RuleContext.Subdivision09:
				m_context = withinSubdivision(9);
				break;
			case RuleContext.Subdivision10:
				m_context = withinSubdivision(10);
				break;
			case RuleContext.AnySubdivision:
				m_context = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.RuleContext.WithinAnySubdivision");
				break;
			case RuleContext.AnyVisible:
				m_context = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.RuleContext.AnyVisible");
				break;
			case RuleContext.AnyVisibleOrHidden:
				m_context = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.RuleContext.AnyVisibleOrHidden");
				break;
			}
		}

		/// <summary>
		/// Fills the localized format with the 1-based subdivision number taken from the matching
		/// flag.
		/// </summary>
		private string withinSubdivision(int subdivision)
		{
			string format = Autodesk.Aec.PropertyManagement.CustomPropertyProviders.StringResourceManager.GetString("Section2dStyle.RuleContext.WithinSubdivisionFormat");
			return string.Format(format, subdivision);
		}
	}
}
