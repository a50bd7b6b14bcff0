/*
 * Decides when to offer the property-sets provider for a pair of objects. It accepts AutoCAD and
 * Aec object ids, or null for an absent side, and returns a provider only when at least one side
 * has attached sets.
 */
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetsProviderFactory : IPropertyProviderFactory
  {
    public IPropertyProvider createProvider(object object1, object object2, IPropertyProvider parent)
    {
      // Returns null when both objects are null, when either object is not an id, or when neither
      // has any sets.
      if (object1 != null || object2 != null)
      {
        if (isValid(object1) && isValid(object2))
        {
          PropertySetsProvider provider = new PropertySetsProvider(object1, object2, parent);
          if (provider.HasSets)
          {
            return provider;
          }
        }
      }

      return null;
    }

    public PropertyCollectionBehaviorType Behavior
    {
      get { return PropertyCollectionBehaviorType.Dynamic; }
    }

    public ArrayList SupportedTypes
    {
      get
      {
        // A new list is built on each access, so callers may modify it.
        ArrayList types = new ArrayList();
        types.Add(typeof(ObjectId));
        types.Add(typeof(Autodesk.Aec.DatabaseServices.ObjectId));
        return types;
      }
    }

    protected static bool isValid(object obj)
    {
      // Null counts as valid so that one side of the comparison may be missing.
      return (obj == null || PropertyUtilities.isObjectId(obj) || PropertyUtilities.isAecObjectId(obj));
    }
	}
}
