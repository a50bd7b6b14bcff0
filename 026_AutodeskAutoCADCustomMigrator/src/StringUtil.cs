using System.Globalization;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public class StringUtil
    {
        public static bool EqualsIgnoreCase(string s, string p)
        {
            //nulls are equal
            if (p == null && s == null)
                return true;

            //One string is null don't go through the trouble of comparision
            if (p == null || s == null)
                return false;

            //If lengths are off the bat not equal and don't do more work.
            if (p.Length != s.Length)
            {
                return false;
            }

            // Locale 1033 gives the same case rules whatever the user's culture.
            CompareInfo cmpInfo = CompareInfo.GetCompareInfo(1033); // Fixed en-US comparison rather than CurrentCulture
            return (cmpInfo.Compare(s, s.Length - p.Length, p, 0, CompareOptions.IgnoreCase) == 0);
        }
    }
}
