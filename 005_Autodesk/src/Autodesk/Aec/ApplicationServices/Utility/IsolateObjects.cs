/*
 * Answers isolation questions for a database by asking GetIsolatedObjects for the full set on each
 * call and testing its count or membership.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecIsolateObjectsUtils")]
  public static partial class IsolateObjects
  {
    public static bool IsIsolatedObjects(Database db)
    {
      return GetIsolatedObjects (db).Count > 0;
    }
    
    public static bool IsObjectIsolated(Database db, ObjectId id)
    {
      return GetIsolatedObjects (db).Contains (id);
    }
  }
}
