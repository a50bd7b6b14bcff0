/*
 * Shows the contents of one named property set for two compared objects, as the child provider
 * that PropertySetsProvider creates for each set name. The constructor reads each object's set id
 * from the PropertySetsDescriptor that groups sets by name, and stores it in one
 * PropertySetObjectProperties per side. Descriptors are built lazily from both sides and reduced
 * to visible ones. collectValues then reads the values and, when only differences are wanted,
 * drops properties that are equal on both sides. arePropertiesEquivalent opens both sets inside
 * transactions and compares each property marked for comparison.
 */
using System;
using System.Collections;
using Autodesk;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyData.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
  public class PropertySetProvider : SimplePropertyProvider
  {
    /// <summary>
    /// Resource identifier given to LocalizableString; its LocalText becomes the default Name.
    /// </summary>
    private enum Constants
    {
      AECSD_STR_DISPLAYNAME_PROPERTY_SET = 19872
    }

    /// <summary>
    /// Typed per-side object properties that hold the set id for object 1 and object 2; the base
    /// fields m_objProps1/m_objProps2 point at these same instances.
    /// </summary>
    private PropertySetObjectProperties m_propSetObjProps1;
    private PropertySetObjectProperties m_propSetObjProps2;

    /// <summary>
    /// Sets only the class type and the localized default name, and leaves both per-side fields
    /// unset.
    /// </summary>
    protected PropertySetProvider()
    {
      initialize();
    }

    public PropertySetProvider(object obj1, object obj2, PropertySetsDescriptor propDesc, IPropertyProvider parentProvider)
      : base(parentProvider)
    {
      initialize(obj1, obj2, propDesc);
    }

    private void initialize()
    {
      ClassType = typeof(PropertySet);
      LocalizableString locName = new LocalizableString(LocalizableString.CommonResourceDll.Dynamic,
        (uint)Constants.AECSD_STR_DISPLAYNAME_PROPERTY_SET);
      Name = locName.LocalText;
    }

    private void initialize(object obj1, object obj2, PropertySetsDescriptor propDesc)
    {
      // Runs first, so the resource name is only a default that is overwritten by the descriptor's
      // Name a few lines below.
      initialize();

      // Must come before the set ids are assigned, because that assignment writes into the
      // per-side instances created here.
      initializeObjects(obj1, obj2);

      Name = propDesc.Name;
      DisplayName = propDesc.DisplayName;
      Description = propDesc.Description;

      // The descriptor maps each object to the set id it recorded for that object's slot. A side
      // with no set of this name gets null, which is stored as ObjectId.Null.
      object obId = propDesc.getPropertyValue(obj1);
      m_propSetObjProps1.PropertySet = (obId == null) ? ObjectId.Null : (ObjectId)obId;
      obId = propDesc.getPropertyValue(obj2);
      m_propSetObjProps2.PropertySet = (obId == null) ? ObjectId.Null : (ObjectId)obId;
    }

    private void initializeObjects(object obj1, object obj2)
    {
      // With a parent, each side is linked to the parent's object properties at the same index (0
      // or 1). Without one, the base copies the common settings itself.
      if (ParentProvider != null)
      {
        m_propSetObjProps1 = new PropertySetObjectProperties(obj1, ParentProvider.objectPropertiesAt(0));
        m_propSetObjProps2 = new PropertySetObjectProperties(obj2, ParentProvider.objectPropertiesAt(1));
      }
      else
      {
        m_propSetObjProps1 = new PropertySetObjectProperties(obj1);
        m_propSetObjProps2 = new PropertySetObjectProperties(obj2);
        transferCommonProperties();
      }

      // Publishes the typed instances through the base fields so base-class code and the overrides
      // below see the same objects.
      m_objProps1 = m_propSetObjProps1;
      m_objProps2 = m_propSetObjProps2;
    }

    #region overrides

    public override bool arePropertiesEquivalent()
    {
      // Builds the descriptor list on first use. The current implementation never returns false,
      // so the early exit only guards overrides.
      if (!collectPropertyDescriptors())
      {
        return false;
      }

      ArrayList propDescs = m_objProps1.PropertyDescriptors;
      if (propDescs == null || propDescs.Count == 0)
      {
        return true;
      }

      // One side has the set and the other does not, so the two cannot match, and no transaction
      // is opened.
      if (m_propSetObjProps1.PropertySet.IsNull != m_propSetObjProps2.PropertySet.IsNull)
      {
        return false;
      }

      bool equivalent = true;

      // Each set is opened through its own transaction manager. When both ids resolve to the same
      // manager, trans2 is nested inside trans1, which is why it is committed, aborted and
      // disposed first.
      TransactionManager tm1 = PropertyUtilities.getTransactionManager(m_propSetObjProps1.PropertySet);
      TransactionManager tm2 = PropertyUtilities.getTransactionManager(m_propSetObjProps2.PropertySet);
      Transaction trans1 = PropertyUtilities.startTransaction(tm1);
      Transaction trans2 = PropertyUtilities.startTransaction(tm2);
      DBObject obj1 = null;
      DBObject obj2 = null;
      try
      {
        obj1 = PropertyUtilities.getObject(m_propSetObjProps1.PropertySet, tm1);
        obj2 = PropertyUtilities.getObject(m_propSetObjProps2.PropertySet, tm2);

        PropertySet propSet1 = obj1 as PropertySet;
        PropertySet propSet2 = obj2 as PropertySet;

        // A side whose id is null or does not open as a PropertySet yields null here, and its
        // values are then read as null.
        equivalent =
          impArePropertiesEquivalent(propSet1, propSet2);

        PropertyUtilities.commit(trans2);
        PropertyUtilities.commit(trans1);
      }
      catch (Exception)
      {
        // Both transactions are rolled back in nested order before the exception is rethrown to
        // the caller.
        PropertyUtilities.abort(trans2);
        PropertyUtilities.abort(trans1);
        throw;
      }
      finally
      {
        // Objects are released before the transactions that opened them.
        PropertyUtilities.disposeOfObject(obj2);
        PropertyUtilities.disposeOfObject(obj1);
        PropertyUtilities.dispose(trans2);
        PropertyUtilities.dispose(trans1);
      }

      return equivalent;
    }

    public override bool collectValues()
    {
      if (!collectPropertyDescriptors())
      {
        return false;
      }

      ArrayList propDescs = m_objProps1.PropertyDescriptors;
      if (propDescs == null || propDescs.Count == 0)
      {
        return true;
      }

      // Uses &= rather than && so the second side is still collected when the first fails.
      bool success =  m_propSetObjProps1.collectValues();
      success &= m_propSetObjProps2.collectValues();

      // Equal properties are gathered first and removed from the descriptor list afterwards,
      // because removing from an ArrayList while enumerating it throws.
      if (DifferencesOnly)
      {
        ArrayList equalProps = new ArrayList(propDescs.Count);

        foreach (PropertySetDescriptor propDesc in propDescs)
        {
          // Values are looked up per descriptor. For example, if a property reads 5 on both sides,
          // it is removed from both value sets and from the list; if it reads 5 and 7, it stays.
          object val1 = m_propSetObjProps1.PropertyValues[propDesc];
          object val2 = m_propSetObjProps2.PropertyValues[propDesc];

          bool equ = PropertyUtilities.valuesAreEqual(val1, val2, propDesc);
          if (equ)
          {
            m_propSetObjProps1.removeProperty(propDesc);
            m_propSetObjProps2.removeProperty(propDesc);
            equalProps.Add(propDesc);
          }
        }

        foreach (PropertySetDescriptor propDesc in equalProps)
        {
          propDescs.Remove(propDesc);
        }
      }

      return success;
    }

    public override bool collectPropertyDescriptors()
    {
      // A list that already exists, even an empty one, is kept, so descriptors are built only once
      // per provider.
      if (m_objProps1.PropertyDescriptors != null)
      {
        return true;
      }

      ArrayList descriptors = createPropertyDescriptorsFromSets();
      // The single list built here is given to both sides, so they share one set of descriptors.
      m_propSetObjProps1.PropertyDescriptors = descriptors;    
      m_propSetObjProps2.PropertyDescriptors = descriptors;

      return true;
    }

    #endregion

    private ArrayList createPropertyDescriptorsFromSets()
    {
      ArrayList descriptors = new ArrayList();

      // Both sides append into one list, object 1 first. ObjectCount is passed so each descriptor
      // can hold one slot per compared object.
      m_propSetObjProps1.createPropertyDescriptors(ObjectIndex.Object1, ObjectCount, ref descriptors);      
      m_propSetObjProps2.createPropertyDescriptors(ObjectIndex.Object2, ObjectCount, ref descriptors);

      ArrayList visDescriptors = new ArrayList();
      // Only descriptors reporting IsVisible are kept; the rest are neither shown nor compared.
      foreach (PropertySetDescriptor descriptor in descriptors)
      {
        if(descriptor.IsVisible)
        {
          visDescriptors.Add(descriptor);
        }
      }

      return visDescriptors;
    }

    private bool impArePropertiesEquivalent(PropertySet propSet1, PropertySet propSet2)
    {
      // Returns false at the first compared property whose values differ. Descriptors with
      // UsedInCompare false are skipped.
      foreach (PropertySetDescriptor propDesc in m_propSetObjProps1.PropertyDescriptors)
      {
        if (propDesc.UsedInCompare)
        {
          object val1 = null;
          object val2 = null;

          // A read failure is swallowed and leaves the value null, so an unreadable property
          // compares as null against the other side.
          try
          {
            propDesc.getValue(propSet1, m_propSetObjProps1.Index, ref val1);
          }
          catch
          {
          }
          try
          {
            propDesc.getValue(propSet2, m_propSetObjProps2.Index, ref val2);
          }
          catch
          {
          }

          if (!PropertyUtilities.valuesAreEqual(val1, val2, propDesc))
          {
            return false;
          }
        }
      }

      return true;
    }

  }
}
