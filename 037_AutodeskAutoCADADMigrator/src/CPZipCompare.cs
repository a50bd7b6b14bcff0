/*
 * Compares two zip archives by content. The constructor rejects a missing path and creates the
 * result object. Compare then hashes each named entry of the base archive and then of the
 * reference archive into a name-to-MD5 map, passes both maps to that result, and returns it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 zip files: every file entry of each archive, matched by its name, by checksum.
    /// </summary>
    public class CPZipCompare : ICompare
    {
        private string m_baseLocation;
        private string m_refLocation;

        private CPZipCompareResult m_result;

        public CPZipCompare(string baseZip, string refZip)
        {
            // Either missing path fails construction, before any archive is opened.
            if (!File.Exists(baseZip) || !File.Exists(refZip))
            {
                throw new FileNotFoundException("Zip file not found!");
            }
            m_baseLocation = baseZip;
            m_refLocation = refZip;

            m_result = new CPZipCompareResult(baseZip, refZip);
        }

        #region ICompare 成员

        public ICompareResult Compare()
        {
            m_result.CompareChecksums(getChecksums(m_baseLocation), getChecksums(m_refLocation));
            return m_result;
        }

        #endregion

        private static Dictionary<string, string> getChecksums(string zipFile)
        {
            Dictionary<string, string> checksums = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Folder entries have no name and no content.
                    if (string.IsNullOrEmpty(entry.Name))
                        continue;
                    using (Stream stream = entry.Open())
                    {
                        // Keys ignore case and use forward slashes, so "Dir\a.txt" in one archive
                        // and "dir/A.txt" in the other match as one entry. If two entries of one
                        // archive map to the same key, the later entry's hash overwrites the
                        // earlier one.
                        checksums[entry.FullName.Replace('\\', '/')] = FileUtil.GetMd5(stream);
                    }
                }
            }
            return checksums;
        }
    }
}
