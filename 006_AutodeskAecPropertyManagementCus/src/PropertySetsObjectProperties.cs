/*
 * Per-object holder for the set-of-sets level, one instance per compared object in
 * PropertySetsProvider. It gathers nothing itself: the provider assigns its descriptors and pushes
 * values in through setValue. isPropertySet is a standalone check that opens an id and tests
 * whether it is a PropertySet.
 */
using System.Collections.Specialized;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class PropertySetsObjectProperties : SimpleObjectProperties
	{
    HybridDictionary m_formattedValues = new HybridDictionary();

    private PropertySetsObjectProperties()
    {
      initialize();
    }

		public PropertySetsObjectProperties(object obj)
      : base(obj)
    {
      TargetObject = obj;
      initialize();
    }

    public PropertySetsObjectProperties(object obj, IObjectProperties parent)
      : base(obj, parent)
    {
      initialize();
    }

    private void initialize()
    {
      ClassType = typeof(PropertySet);
    }

    /// <summary>
    /// Left empty because the owning provider assigns PropertyDescriptors directly.
    /// </summary>
    public override void collectPropertyDescriptors()
    {
    }

    /// <summary>
    /// Always succeeds, since the values are supplied from outside through setValue.
    /// </summary>
    public override bool collectValues()
    {
      bool success = true;

      return success;
    }

    public void setValue(PropertySetsDescriptor propDesc, object objValue)
    {
      // Stores the value under its descriptor. PropertySetsProvider passes a child
      // PropertySetProvider for the first object and null for the second.
      m_propValues.Add(propDesc, objValue);
    }

    public static bool isPropertySet(object obj)
    {
      bool isPropSet = false;
      // Only an AutoCAD ObjectId is checked; any other value, including an Aec ObjectId, yields
      // false without opening anything.
      if (obj != null && obj is ObjectId)
      {
        ObjectId objId = (ObjectId)obj;

        TransactionManager actTransMgr = PropertyUtilities.getTransactionManager(objId);
        Autodesk.AutoCAD.DatabaseServices.Transaction trans = PropertyUtilities.startTransaction(actTransMgr);
        DBObject dbObject = null;
        try
        {
          dbObject = PropertyUtilities.getObject(objId, actTransMgr);

          if (dbObject is PropertySet)
          {
            isPropSet = true;
          }
          PropertyUtilities.commit(trans);
        }
        catch
        {
          // A failure while opening the object is swallowed after the rollback, so the method
          // returns false instead of throwing.
          PropertyUtilities.abort(trans);
        }
        finally
        {
          PropertyUtilities.disposeOfObject(dbObject);
          PropertyUtilities.dispose(trans);
        }
      }

      return isPropSet;
    }

	}
}
