/*
 * Top-level provider that lists the property sets attached to two compared objects, grouped by set
 * definition name. The constructor resolves each target to its attached set ids, and the factory
 * uses HasSets to decide whether to offer the provider at all. collectPropertyDescriptors builds
 * one PropertySetsDescriptor per set name, filling a slot for each object that has that set, and
 * drops sets that are not visible. collectValues and arePropertiesEquivalent then create a child
 * PropertySetProvider per descriptor, passing this provider as parent, so each named set is shown
 * or compared on its own.
 */
using System;
using System.Collections;
using Autodesk;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyData.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetsProvider : SimplePropertyProvider
  {
    internal enum Constants
    {
      /// <summary>
      /// Resource identifier given to LocalizableString; its LocalText becomes Name.
      /// </summary>
      AECSD_STR_DISPLAYNAME_PROPERTY_SETS = 19868
    }

    private PropertySetsObjectProperties m_propSetObjProps1;
    private PropertySetsObjectProperties m_propSetObjProps2;

    /// <summary>
    /// Set ids attached to object 1 and object 2. They are replaced, not appended to, by
    /// collectPropertySets, and stay empty for a null target.
    /// </summary>
    private ObjectIdCollection m_propSets1 = new ObjectIdCollection();
    private ObjectIdCollection m_propSets2 = new ObjectIdCollection();
    
    public PropertySetsProvider(object obj1, object obj2, IPropertyProvider parentProvider) 
      : base(parentProvider)
    {
      initialize();
      initializeObjects(obj1, obj2);      
    }

    protected PropertySetsProvider()
    {
      initialize();
    }

    #region initialize

    private void initialize()
    {
      ClassType = typeof(PropertySet);
      LocalName = new LocalizableString(LocalizableString.CommonResourceDll.Dynamic,
        (uint)Constants.AECSD_STR_DISPLAYNAME_PROPERTY_SETS);
      Name = LocalName.LocalText;
    }

    private void initializeObjects(object obj1, object obj2)
    {
      if (ParentProvider != null)
      {
        // With a parent, each side is linked to the parent's object properties at the same index;
        // without one, the base copies common settings.
        m_propSetObjProps1 = new PropertySetsObjectProperties(obj1, ParentProvider.objectPropertiesAt(0));
        m_propSetObjProps2 = new PropertySetsObjectProperties(obj2, ParentProvider.objectPropertiesAt(1));
      }
      else
      {
        m_propSetObjProps1 = new PropertySetsObjectProperties(obj1);
        m_propSetObjProps2 = new PropertySetsObjectProperties(obj2);
        transferCommonProperties();
      }

      m_objProps1 = m_propSetObjProps1;
      m_objProps2 = m_propSetObjProps2;

      // Runs last because it reads TargetObject through m_objProps1 and m_objProps2, which are
      // only set on the previous lines.
      collectPropertySets();
    }

    #endregion

    #region overrides

    public override bool arePropertiesEquivalent()
    {
      if (!collectPropertyDescriptors())
      {
        return false;
      }

      // Returns true both for no descriptors and for an empty list. The loop stops at the first
      // named set whose child provider reports a difference.
      ArrayList propDescs = m_objProps1.PropertyDescriptors;
      if (propDescs == null || propDescs.Count == 0)
      {
        return true;
      }

      foreach (PropertySetsDescriptor propDesc in propDescs)
      {
        if (propDesc.UsedInCompare)
        {
          // A new child provider is built on each call; nothing is cached between comparisons.
          PropertySetProvider propSetProvider = createSetProvider(propDesc);
          if (!propSetProvider.arePropertiesEquivalent())
          {
            return false;
          }
        }
      }

      return true;
    }

    public override bool collectValues()
    {
      // Does not build descriptors itself, so collectPropertyDescriptors must have run first;
      // otherwise the list is null and false is returned.
      ArrayList propDescs = m_objProps1.PropertyDescriptors;
      if (propDescs == null || propDescs.Count == 0)
      {
        return false;
      }

      foreach (PropertySetsDescriptor propDesc in propDescs)
      {
        // Each named set is represented by a child provider that has collected its own properties.
        // That provider is stored as the value on side 1, while side 2 gets null.
        PropertySetProvider propSetProvider = createSetProvider(propDesc);
        propSetProvider.collectProperties();

        m_propSetObjProps1.setValue(propDesc, propSetProvider);
        m_propSetObjProps2.setValue(propDesc, null);
      }

      return true;
    }

    #endregion   

    public bool HasSets
    {
      // True when either object has at least one attached set, including sets that will later be
      // hidden as invisible.
      get { return (m_propSets1.Count > 0 || m_propSets2.Count > 0); }
    }

    #region collectPropertyDescriptors()

    public override bool collectPropertyDescriptors()
    {
      // A list that already exists is kept, so grouping and filtering happen only once per
      // provider.
      if (m_objProps1.PropertyDescriptors != null)
      {
        return true;
      }

      ArrayList descriptors = createPropertyDescriptorsFromSets();

      // Iterates over a copy so descriptors can be removed from the list without breaking the
      // enumeration. A name stays only if at least one object had it marked visible.
      foreach (PropertySetsDescriptor descriptor in descriptors.ToArray())
      {
        if(!descriptor.IsVisible)
        {
          descriptors.Remove(descriptor);
        }
      }

      // The single filtered list is given to both sides.
      m_propSetObjProps1.PropertyDescriptors = descriptors;
      m_propSetObjProps2.PropertyDescriptors = descriptors;

      return true;
    }

    #endregion

    private void collectPropertySets()
    {
      collectPropertySets(m_objProps1.TargetObject, ref m_propSets1);
      collectPropertySets(m_objProps2.TargetObject, ref m_propSets2);
    }

    private void collectPropertySets(object obj, ref ObjectIdCollection propSets)
    {
      // The Aec ObjectId is a reference type tested and cast with as, while the AutoCAD ObjectId
      // is a struct that needs an explicit cast. A null object leaves the collection untouched;
      // any other type throws ArgumentException.
      if (obj is Autodesk.Aec.DatabaseServices.ObjectId)
      {
        Autodesk.Aec.DatabaseServices.ObjectId objId = obj as Autodesk.Aec.DatabaseServices.ObjectId;
        collectPropertySets(objId, ref propSets);        
      }
      else if (obj is Autodesk.AutoCAD.DatabaseServices.ObjectId)
      {
        collectPropertySets((Autodesk.AutoCAD.DatabaseServices.ObjectId) obj, ref propSets);
      }
      else if (obj != null)
      {
        throw new ArgumentException();
      }
    }

    private void collectPropertySets(Autodesk.Aec.DatabaseServices.ObjectId objId, ref ObjectIdCollection propSets)
    {
      // Without a block reference path, the id is resolved like a plain AutoCAD id.
      if (objId.BlockRefPath.Count == 0)
      {
        collectPropertySets(objId.Id, ref propSets);
      }
      else
      {
        // Cleared first, so a null id leaves no sets.
        propSets.Clear();

        AutoCAD.DatabaseServices.ObjectId dbId = objId.Id;
        if (!dbId.IsNull)
        {
          // convert to normal object id list and get the sets                    
          AutoCAD.DatabaseServices.ObjectId firstArg = objId.Id;
          AutoCAD.DatabaseServices.ObjectIdCollection blkRefPath = objId.BlockRefPath;
          // The first path entry is passed on its own and the rest as a collection. For example,
          // path [A, B, C] gives A as the second argument and [B, C] as the third.
          AutoCAD.DatabaseServices.ObjectId secondArg = blkRefPath[0];
          blkRefPath.RemoveAt(0);

          // The ref parameter lets the returned collection replace the caller's field outright.
          propSets = PropertyDataServices.GetPropertySets(firstArg, secondArg, blkRefPath);
        }
      }
    }

    private void collectPropertySets(AutoCAD.DatabaseServices.ObjectId objId, ref ObjectIdCollection propSets)
    {
      // Cleared first, so a null id, or a failure while opening the object, leaves the object with
      // no sets.
      propSets.Clear();

      if (!objId.IsNull)
      {
        TransactionManager transMgr = PropertyManagement.PropertyUtilities.getTransactionManager(objId);
        Autodesk.AutoCAD.DatabaseServices.Transaction trans = PropertyManagement.PropertyUtilities.startTransaction(transMgr);
        DBObject obj = null;
        try
        {
          obj = PropertyManagement.PropertyUtilities.getObject(objId, transMgr);

          propSets = PropertyDataServices.GetPropertySets(obj);

          PropertyManagement.PropertyUtilities.commit(trans);
        }
        catch
        {
          PropertyManagement.PropertyUtilities.abort(trans);
        }
        finally
        {
          PropertyManagement.PropertyUtilities.disposeOfObject(obj);
          PropertyManagement.PropertyUtilities.dispose(trans);
        }
      }
    }

    private ArrayList createPropertyDescriptorsFromSets()
    {
      ArrayList descriptors = new ArrayList();

      // Object 1 is processed before object 2 into one shared list, so a name that both objects
      // carry ends up as a single descriptor.
      createPropertyDescriptorsFromSets(ObjectIndex.Object1, m_objProps1, m_propSets1, ref descriptors);
      createPropertyDescriptorsFromSets(ObjectIndex.Object2, m_objProps2, m_propSets2, ref descriptors);

      return descriptors;
    }

    private void createPropertyDescriptorsFromSets(ObjectIndex index, IObjectProperties objProps, ObjectIdCollection propSetIds, ref ArrayList descriptors)
    {
      string strName = string.Empty;
      string strDesc = string.Empty;
      AutoCAD.DatabaseServices.ObjectId objId = AutoCAD.DatabaseServices.ObjectId.Null;

      bool isVisible = true;
      bool found = false;

      System.Collections.IEnumerator enumerator = propSetIds.GetEnumerator();
      while (enumerator.MoveNext())
      {
        found = false;

        objId = (AutoCAD.DatabaseServices.ObjectId)enumerator.Current;
        // The name and description are overwritten each time, and visibility is updated from the
        // set's definition. A set that cannot be read throws instead of being skipped.
        extractPropertySetInformation(objId, ref strName, ref strDesc, ref isVisible);

        foreach (PropertySetsDescriptor descriptor in descriptors)
        {
          // Sets are matched by definition name. For example, if object 1 has sets named P and Q
          // and object 2 has Q, the result is two descriptors: Q fills slots 0 and 1, and P fills
          // only slot 0, with slot 1 left as ObjectId.Null.
          if (descriptor.Name == strName)
          {
            descriptor.add((int)index, objId, objProps.TargetObject, isVisible);
            found = true;           
            break;
          }
        }

        if(!found)
        {
          // A new descriptor gets one slot per compared object, ready for the other object to fill
          // later.
          PropertySetsDescriptor newDescriptor = new PropertySetsDescriptor(strName, strDesc, ObjectCount);
          newDescriptor.add((int)index, objId, objProps.TargetObject, isVisible);
          descriptors.Add(newDescriptor);
        }
      }
    }

    private void extractPropertySetInformation(
      AutoCAD.DatabaseServices.ObjectId objId, 
      ref string name, 
      ref string description,
      ref bool isVisible)
    {
      AutoCAD.Runtime.ErrorStatus es = AutoCAD.Runtime.ErrorStatus.OK;
      // Reset up front so that a null id or a swallowed failure leaves the name empty and ends in
      // the InvalidInput exception below.
      name = string.Empty;
      description = string.Empty;

      if (!objId.IsNull)
      {
        TransactionManager transMgr = PropertyManagement.PropertyUtilities.getTransactionManager(objId);
        Autodesk.AutoCAD.DatabaseServices.Transaction trans = PropertyManagement.PropertyUtilities.startTransaction(transMgr);
        DBObject obj = null;
        try
        {
          obj = PropertyManagement.PropertyUtilities.getObject(objId, transMgr);


          if (obj is PropertySet)
          {
            PropertySet propertySet = obj as PropertySet;
            // A set id is followed to its definition id through a recursive call, so the name and
            // visibility always come from the definition.
            extractPropertySetInformation(propertySet.PropertySetDefinition, ref name, ref description, ref isVisible);
          }
          else if (obj is PropertySetDefinition)
          {
            PropertySetDefinition propertySetDef = obj as PropertySetDefinition;
            name = propertySetDef.Name;
            description = propertySetDef.Description;
            isVisible = propertySetDef.IsVisible;
          }
          else
          {
            // Recorded instead of thrown so the transaction is still committed and disposed; the
            // exception is raised only after cleanup.
            es = AutoCAD.Runtime.ErrorStatus.WrongObjectType;
          }

          PropertyManagement.PropertyUtilities.commit(trans);
        }
        catch
        {
          PropertyManagement.PropertyUtilities.abort(trans);
        }
        finally
        {
          PropertyManagement.PropertyUtilities.disposeOfObject(obj);
          PropertyManagement.PropertyUtilities.dispose(trans);
        }
      }

      if (es != AutoCAD.Runtime.ErrorStatus.OK)
      {
        throw new AutoCAD.Runtime.Exception(es);
      }

      // An empty name means nothing could be read, whether from a null id or a failure caught
      // above, and grouping by name would be meaningless.
      if (name.Length == 0)
      {
        throw new AutoCAD.Runtime.Exception(AutoCAD.Runtime.ErrorStatus.InvalidInput);
      }
    }

    private PropertySetProvider createSetProvider(PropertySetsDescriptor propDesc)
    {
      // Passes this provider as parent so the child links its per-side object properties to this
      // provider's entries at index 0 and 1.
      return new PropertySetProvider(
        m_objProps1.TargetObject,
        m_objProps2.TargetObject,
        propDesc,
        this);
    }
	}
}
