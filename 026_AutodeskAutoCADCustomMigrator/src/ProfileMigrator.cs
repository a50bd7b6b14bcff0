using System;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Migrates the profiles of one product release to another: the caller of RegWalker.Walk and
    /// CreateBackup, and what the registry entries ask about the source and destination.
    /// </summary>
    public class ProfileMigrator
    {
        /// <summary>
        /// Save formats as stored in General\DefaultFormatForSave.
        /// </summary>
        public enum FileFormat
        {
            kR13_dwg = 4,
            kR13_dxf = 5,
            kR14_dwg = 8,
            kR14_dxf = 9,
            k2000_dwg = 12,
            k2000_dxf = 13,
            k2004_dwg = 24,
            k2004_dxf = 25,
            k2007_dwg = 36,
            k2007_dxf = 37,
            k2010_dwg = 48,
            k2010_dxf = 49,
            k2013_dwg = 60,
            k2013_dxf = 61,
            k2018_dwg = 64,
            k2018_dxf = 65
        }

        // Folder values that the entries read as ';' separated lists.
        private static readonly string[] MultiPathValues =
        {
            "General\\ACAD",
            "General\\Support",
            "General\\AVEMAPS",
            "General\\ToolPalettePath",
            "General\\AuthorPalettePath",
            "General\\PrinterConfigDir",
            "General\\PrinterStyleSheetDir",
            "General\\PrinterDescDir"
        };

        // Prefix under which app bundles keep their entries of the support search path.
        private const string AppBundleSupportPathPrefix = "CIW-searchpath-";

        private static AdMigratorResources s_localResources;

        public static AdMigratorResources LocalResources
        {
            get
            {
                if (s_localResources == null)
                    s_localResources = new AdMigratorResources();
                return s_localResources;
            }
        }

        public ProductInfo SrcProdInfo { get; set; }
        public ProductInfo DestProdInfo { get; set; }

        /// <summary>Translation rules of the destination product; may be null.</summary>
        public MigrationAppProfile DestProfile { get; set; }

        /// <summary>Profile being walked; set by RegWalker when it enters each profile.</summary>
        public string ProfileName { get; set; }

        public MigrationLog Logger { get; set; }

        public bool IncludeNetworkedFiles { get; set; }
        public bool WillMigrateTemplateFiles { get; set; }
        public bool WillMigrateShapeFiles { get; set; }
        public bool WillMigratePlotFiles { get; set; }

        public ProfileMigrator(ProductInfo srcProdInfo, ProductInfo destProdInfo)
        {
            SrcProdInfo = srcProdInfo;
            DestProdInfo = destProdInfo;
            Logger = new MigrationLog(null, null);
        }

        public static bool IsMultiPath(RegEntry entry)
        {
            if (entry.CurrentValType != RegEntry.ValType.String)
                return false;
            if (entry.StringVal != null && entry.StringVal.Contains(";"))
                return true;
            foreach (string name in MultiPathValues)
            {
                if (entry.RegKeyMatch(name))
                    return true;
            }
            return false;
        }

        public bool IsAppBundleSupportPath(string path)
        {
            return path != null && path.StartsWith(AppBundleSupportPathPrefix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A source path written with the source's folder variables and read back with the
        /// destination's, so a path under a source folder lands under the matching destination
        /// folder; any other path is returned as it is.
        /// </summary>
        public string TranslateFilePath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            string encoded = SrcProdInfo.EnvVars.Encode(path);
            return DestProdInfo.EnvVars.Expand(encoded);
        }

        public string SourceExpand(string path)
        {
            return SrcProdInfo.EnvVars.Expand(path);
        }

        public string TargetExpand(string path)
        {
            return DestProdInfo.EnvVars.Expand(path);
        }

        /// <summary>
        /// The value that the installed product (HKLM under destRootKey) gives the entry's current
        /// value, at the same place below the root; null if it gives none.
        /// </summary>
        public object GetDefaultEntry(RegEntry entry, string destRootKey)
        {
            if (entry.NodeName == null || entry.currentValueName == null)
                return null;

            string relative = entry.NodeName;
            string entryRoot = entry._prodInfo != null ? entry._prodInfo.m_regRootKey : null;
            if (!string.IsNullOrEmpty(entryRoot) && relative.StartsWith(entryRoot, StringComparison.OrdinalIgnoreCase))
                relative = relative.Substring(entryRoot.Length);

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(destRootKey + relative))
            {
                if (key == null)
                    return null;
                return key.GetValue(entry.currentValueName);
            }
        }
    }
}
