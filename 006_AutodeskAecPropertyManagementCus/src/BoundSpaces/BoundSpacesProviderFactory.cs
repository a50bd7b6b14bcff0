/*
 * Creates BoundSpaces providers for pairs of AutoCAD or AEC ObjectIds, merging their properties as
 * a union.
 */
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BoundSpaces
{
	public class BoundSpacesProviderFactory : IPropertyProviderFactory
	{
		public IPropertyProvider createProvider(object object1, object object2, IPropertyProvider parent)
		{
			// A pair with both sides null yields no provider. A single null side is accepted
			// because isValid treats null as valid.
			if (object1 != null || object2 != null)
			{
				if (isValid(object1) && isValid(object2))
				{
					return new BoundSpacesPropertyProvider(object1, object2, parent);
				}
				return null;
			}
			return null;
		}

		public PropertyCollectionBehaviorType Behavior => PropertyCollectionBehaviorType.Union;

		public ArrayList SupportedTypes
		{
			get
			{
				ArrayList types = new ArrayList();
				// A new list is built on each read, listing both ObjectId kinds that
				// createProvider can handle.
				types.Add(typeof(ObjectId));
				types.Add(typeof(Autodesk.Aec.DatabaseServices.ObjectId));
				return types;
			}
		}

		protected static bool isValid(object obj)
		{
			if (obj == null)
			{
				return true;
			}
			return BoundSpacesDescriptor.isValid(obj);
		}
	}
}
