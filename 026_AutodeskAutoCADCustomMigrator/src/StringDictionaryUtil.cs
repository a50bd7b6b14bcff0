using System.Collections.Specialized;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public static class StringDictionaryUtil
    {
        /// <summary>
        /// If the given dictionary already includes the given key, return false; otherwise, 
        /// add the given key value into the given dictionary and return true.
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static bool SafeAdd(this StringDictionary sd, string key, string value)
        {
            // An existing key keeps its value; StringDictionary keys are case-insensitive, so "A"
            // and "a" clash.
            if (!sd.ContainsKey(key))
            {
                sd.Add(key, value);
                return true;
            }

            return false;
        }
    }
}
