/*
 * Creates SlabBasePropertyProvider instances, merging properties as a union and validating objects
 * with uniqueClassInstance set to true.
 */
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase
{
	public class SlabBaseProviderFactory : _GPropertyProviderFactory<SlabBasePropertyProvider, Autodesk.Aec.Arch.DatabaseServices.SlabBase>
	{
		public SlabBaseProviderFactory()
			: base(PropertyCollectionBehaviorType.Union)
		{
		}

		protected override bool isValid(object obj)
		{
			return isValid(obj, uniqueClassInstance: true);
		}
	}
}
