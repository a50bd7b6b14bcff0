/*
 * Describes one property-set name across the compared objects. It holds parallel lists with one
 * slot per object: the id of that object's set with this name, and the object it came from. Its
 * value for an object is the set id in that object's slot, typed as ObjectId and explicitly as
 * PropertySet.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyData.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
    /// <summary>
    /// Slot i holds the set id for compared object i, or ObjectId.Null when that object has no set
    /// of this name.
    /// </summary>
    private ObjectIdCollection m_propSets;
    private ArrayList m_objects;
    private bool m_visible;

		/// <summary>
		/// Leaves both lists null, so getPropertyValue and add need the counted constructor.
		/// </summary>
		protected PropertySetsDescriptor()
		{
		}

		public PropertySetsDescriptor(string name, string description, int nSetCount)
		{
			Name = name;
			DisplayName = Name;
			Description = description;

      ReturnType = typeof(ObjectId).FullName;
      ExplicitReturnTypes.Add(typeof(PropertySet).FullName);

      ValueProvider = this;

      // Both lists start with nSetCount empty slots so that add can write by index. For example, a
      // count of 2 gives [Null, Null] and [null, null].
      m_objects = new ArrayList();
      m_propSets = new ObjectIdCollection();     
      for (int i = 0; i < nSetCount; i++)      
      {
          m_propSets.Add(ObjectId.Null);
        m_objects.Add(null);
      }
		}

    public object getPropertyValue(object obj)
    {
      int idx = -1;
      
      object target = obj;
      // An object whose id is null is looked up as null, which matches the first slot whose target
      // was never filled or was itself null.
      if (PropertyUtilities.getObjectId(obj) == ObjectId.Null)
      {
        target = null;
      }
      idx = m_objects.IndexOf(target);

      if (idx < 0)
      {
        // When the object is not a recorded target, it is treated as a slot index. Passing the
        // integer 1, for example, returns slot 1. A type that cannot convert is ignored and yields
        // null.
        try
        {
          idx = System.Convert.ToInt32(target);
        }
        catch (InvalidCastException)
        {
        }
      }

      if (idx < 0)
      {
        return null;
      }

      return m_propSets[idx];
    }

    public bool IsVisible
    {
      get { return m_visible; }
    }

    /// <summary>
    /// Visibility is OR-ed in: the set shows if its definition is visible on any object.
    /// </summary>
    public void add(int index, ObjectId propSetId, object targetObject, bool isVisible)
    {
      // The index must be below the count given to the constructor; a later call for the same slot
      // overwrites it.
      m_propSets[index] = propSetId;
      m_objects[index] = targetObject;
      m_visible |= isVisible;
    }
	}
}
