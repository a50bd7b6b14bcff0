using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Helpers shared by the property comparers.
    /// </summary>
    public class CustomizationUtility
    {
        /// <summary>
        /// True when both objects are null or both are not.
        /// </summary>
        public static bool ObjectsNullStateSame(object baseObj, object refObj)
        {
            return (baseObj == null) == (refObj == null);
        }

        /// <summary>
        /// Both objects must be non-null.
        /// </summary>
        public static bool ObjectsTypeSame(object baseObj, object refObj)
        {
            return baseObj.GetType() == refObj.GetType();
        }

        public static object[] CopyCollctionToArray(ICollection collection)
        {
            object[] array = new object[collection.Count];
            collection.CopyTo(array, 0);
            return array;
        }

        public static List<bool> MakeBoolList(int count, bool value)
        {
            List<bool> list = new List<bool>(count);
            for (int i = 0; i < count; i++)
                list.Add(value);
            return list;
        }
    }
}
