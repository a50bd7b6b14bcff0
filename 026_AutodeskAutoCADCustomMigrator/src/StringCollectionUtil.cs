using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public static class StringCollectionUtil
    {
        /// <summary>
        /// Convert StringCollection into String[]
        /// </summary>
        /// <param name="sc"></param>
        /// <returns></returns>
        public static string[] ToStringArray(this StringCollection sc)
        {
            string[] collectionArr = new string[sc.Count];
            sc.CopyTo(collectionArr, 0);
            return collectionArr;
        }

        /// <summary>
        /// Determine whether two string collections contain the same strings in the same order
        /// </summary>
        /// <param name="sc">string collection to compare with another</param>
        /// <param name="another">the other string collection</param>
        /// <param name="ignoreCase">ignore case or not</param>
        /// <returns>true if they contain the same strings in the same order</returns>
        public static bool ContentEquals(this StringCollection sc, StringCollection another, bool ignoreCase)
        {
            // Two references to the same collection, including both null, are equal at once.
            if (sc == another)
            {
                return true;
            }

            if (sc.Count != another.Count)
            {
                return false;
            }

            for (int i = 0; i < sc.Count; i++)
            {
                if (string.Compare(sc[i], another[i], ignoreCase) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Find the first string in StringCollection that ignores case sensitive and matches with the given string.
        /// </summary>
        /// <param name="sc"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        public static int IgnoreCaseIndex(this StringCollection sc, string searchString)
        {
            for (int i = 0; i < sc.Count; ++i)
            {
                if (StringUtil.EqualsIgnoreCase(searchString, sc[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Check whether a string collection contains the given string, or not, based on ignoreCase flag
        /// </summary>
        /// <param name="sc">A string collection</param>
        /// <param name="searchString">string to be searched for</param>
        /// <param name="ignoreCase">ignore case or not</param>
        /// <returns>true if yes</returns>
        public static bool Contains(this StringCollection sc, string searchString, bool ignoreCase)
        {
            for (int i = 0; i < sc.Count; ++i)
            {
                // Comparison uses the invariant culture.
                if (string.Compare(sc[i], searchString, ignoreCase, CultureInfo.InvariantCulture) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
