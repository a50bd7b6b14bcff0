/*
 * Maps line work component ids to names for custom component lookup.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class ComponentIdNameMap : Dictionary<short, string>
	{
	}
}
