/*
 * List of converted line work rules returned as the descriptor's value.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class CustomLineWorkRuleCollection : List<CustomLineWorkRule>
	{
	}
}
