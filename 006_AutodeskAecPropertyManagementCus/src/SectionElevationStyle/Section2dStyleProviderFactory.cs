/*
 * Creates Section2dStylePropertyProvider instances for section styles, combining properties from
 * multiple objects as a union.
 */
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class Section2dStyleProviderFactory : _GPropertyProviderFactory<Section2dStylePropertyProvider, Section2dStyle>
	{
		public Section2dStyleProviderFactory()
			: base(PropertyCollectionBehaviorType.Union)
		{
		}
	}
}
