/*
 * Property provider for section/elevation styles. Unlike the other providers in these files it
 * passes multiObject false, and it takes its name from Section2dStyleObjectProperties.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SectionElevationStyle
{
	public class Section2dStylePropertyProvider : _GSimplePropertyProvider<Section2dStyleObjectProperties, Section2dStyle>
	{
		public Section2dStylePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
			: base(obj1, obj2, parentProvider, multiObject: false, handlesSelectionFilterChanges: true)
		{
		}

		public Section2dStylePropertyProvider()
		{
		}

		protected override string getLocalString()
		{
			return Section2dStyleObjectProperties.getLocalizedName();
		}
	}
}
