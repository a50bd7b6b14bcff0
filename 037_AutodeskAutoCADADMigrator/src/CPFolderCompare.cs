/*
 * Compares two folder trees file by file: the constructor checks that both folders exist and
 * creates the result, and Compare builds a map from relative path to checksum for each side and
 * hands both maps to CPFolderCompareResult.CompareChecksums, which sorts the names into differing,
 * missing and added lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 folders: every file under each folder, matched by its relative path, by checksum.
    /// </summary>
    public class CPFolderCompare : ICompare
    {
        private string m_baseLocation;
        private string m_refLocation;

        private CPFolderCompareResult m_result;

        public CPFolderCompare(string baseFolder, string refFolder)
        {
            // If either folder is missing, construction stops with DirectoryNotFoundException, so
            // Compare can rely on both folders existing.
            if (!Directory.Exists(baseFolder) || !Directory.Exists(refFolder))
            {
                throw new DirectoryNotFoundException("Folder not found!");
            }
            m_baseLocation = baseFolder;
            m_refLocation = refFolder;

            m_result = new CPFolderCompareResult(baseFolder, refFolder);
        }

        #region ICompare 成员

        public ICompareResult Compare()
        {
            m_result.CompareChecksums(getChecksums(m_baseLocation), getChecksums(m_refLocation));
            return m_result;
        }

        #endregion

        /// <summary>
        /// Relative path (case-insensitive, as on the host's file system) to the file's checksum.
        /// </summary>
        private static Dictionary<string, string> getChecksums(string folder)
        {
            Dictionary<string, string> checksums = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Trailing separators are trimmed so that Substring(root.Length + 1) skips exactly one
            // separator: for "C:\Base\", the file "C:\Base\sub\a.txt" becomes "sub/a.txt", the
            // same key on both sides.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                string relative = file.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                checksums[relative] = FileUtil.GetMd5(file);
            }
            return checksums;
        }
    }
}
