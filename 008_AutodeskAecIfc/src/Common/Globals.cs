using System;

namespace Autodesk.Aec.Ifc.Common
{
    public class Globals
    {
        /// <summary>
        /// '|'-separated list of accepted prefixes. The first entry is the one used for new names.
        /// </summary>
        public static readonly string s_CustomPsetPrefix = "ADT_Pset_|Pset_ADT_";

        /// <summary>
        /// Whether a style's custom properties go out as a property set named with the default custom
        /// prefix (read by the framework's window style; off leaves the set unnamed).
        /// </summary>
        public static bool ExportAsPset { get; set; } = true;

        public static string GetDefaultCustomPsetPrefixName()
        {
            string[] prefixes = s_CustomPsetPrefix.Split('|');
            return prefixes[0];
        }

        public static string GetDefaultCustomPsetName(string customPsetSuffixName)
        {
            // Example: "Common" gives "ADT_Pset_Common".
            return GetDefaultCustomPsetPrefixName() + customPsetSuffixName;
        }

        public static bool IsCustomPset(string psetName)
        {
            string[] prefixes = s_CustomPsetPrefix.Split('|');
            foreach (string prefix in prefixes)
            {
                // Case-insensitive prefix test, so "pset_adt_Doors" counts as custom.
                if (psetName.ToUpper().StartsWith(prefix.ToUpper(), StringComparison.Ordinal))
                    return true;
            }
            return false;
        }

        public static bool IsCustomPset(string psetName, string customPsetSuffixName)
        {
            string[] prefixes = s_CustomPsetPrefix.Split('|');
            foreach (string prefix in prefixes)
            {
                // The whole name must equal either prefix plus the suffix, ignoring case. Example:
                // "PSET_ADT_Common" matches suffix "Common".
                if (String.Compare(psetName, prefix + customPsetSuffixName, StringComparison.OrdinalIgnoreCase) == 0)
                    return true;
            }
            return false;
        }
    }
}
