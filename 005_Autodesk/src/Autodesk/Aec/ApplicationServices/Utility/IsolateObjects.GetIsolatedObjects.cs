using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  public static partial class IsolateObjects
  {
    /// <summary>
    /// The drawing keeps its isolated objects in the named objects dictionary, in the Xrecord
    /// AEC_ISOLATED_OBJECTS: one handle (group code 5) per isolated object.
    /// </summary>
    internal const string IsolatedObjectsKey = "AEC_ISOLATED_OBJECTS";

    /// <summary>
    /// The isolated objects of the drawing that still exist (none when nothing is isolated).
    /// </summary>
    public static ObjectIdCollection GetIsolatedObjects(Database db)
    {
      ObjectIdCollection ids = new ObjectIdCollection();
      using (Transaction trans = db.TransactionManager.StartTransaction())
      {
        DBDictionary nod = (DBDictionary)trans.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead);
        if (nod.Contains(IsolatedObjectsKey))
        {
          Xrecord record = trans.GetObject(nod.GetAt(IsolatedObjectsKey), OpenMode.ForRead) as Xrecord;
          if (record != null && record.Data != null)
          {
            foreach (TypedValue value in record.Data)
            {
              ObjectId id;
              if (value.TypeCode == (short)DxfCode.Handle &&
                  db.TryGetObjectId(new Handle(Convert.ToInt64(value.Value.ToString(), 16)), out id) && !id.IsErased)
              {
                ids.Add(id);
              }
            }
          }
        }
        trans.Commit();
      }
      return ids;
    }
  }
}
