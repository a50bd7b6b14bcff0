// Stand-in for the host program's zip COM component (AcZipInterface.ZipInterface): not the real component.
using System;
using System.IO;
using System.IO.Compression;

namespace Autodesk.AutoCAD.AcZipInterface
{
    /// <summary>
    /// One zip archive. A file is stored under its path without the root ("C:\a\b.txt" as
    /// "a/b.txt"), and extracted by that name below a folder.
    /// </summary>
    public class ZipInterface
    {
        public string ZipFile { get; private set; }

        public ZipInterface(string zipFile)
        {
            ZipFile = zipFile;
        }

        private static string EntryName(string path)
        {
            string root = Path.GetPathRoot(path);
            if (!string.IsNullOrEmpty(root))
                path = path.Substring(root.Length);
            return path.Replace('\\', '/').TrimStart('/');
        }

        /// <summary>Adds (or replaces) a file; returns 0 on success.</summary>
        public int addFileToZip(string fileName)
        {
            using (ZipArchive zip = System.IO.Compression.ZipFile.Open(ZipFile, ZipArchiveMode.Update))
            {
                string name = EntryName(fileName);
                ZipArchiveEntry old = zip.GetEntry(name);
                if (old != null)
                    old.Delete();
                zip.CreateEntryFromFile(fileName, name);
            }
            return 0;
        }

        /// <summary>
        /// Extracts the entry to destFolder\entryName; returns 0 on success, 1 if the archive or
        /// the entry is missing, 2 if the file exists and overwrite is 0.
        /// </summary>
        public int unzipFile(string entryName, string destFolder, int overwrite)
        {
            if (!File.Exists(ZipFile))
                return 1;
            using (ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(ZipFile))
            {
                string name = EntryName(entryName);
                ZipArchiveEntry entry = zip.GetEntry(name);
                if (entry == null)
                    return 1;
                string dest = Path.Combine(destFolder, name.Replace('/', Path.DirectorySeparatorChar));
                if (File.Exists(dest) && overwrite == 0)
                    return 2;
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                entry.ExtractToFile(dest, true);
            }
            return 0;
        }
    }
}
