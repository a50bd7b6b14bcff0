using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Finds the files a material library (XML) depends on: the image maps that its materials name,
    /// in attributes or element text. Relative names are taken from the library's folder.
    /// </summary>
    public static class MaterialLibraryParser
    {
        private static readonly string[] MapExtensions =
            { ".bmp", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".gif", ".tga", ".exr", ".hdr" };

        public static StringCollection GetDependencyFiles(string matLibFile)
        {
            StringCollection files = new StringCollection();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(matLibFile);
            }
            catch (XmlException)
            {
                // Not an XML library: nothing can be read from it.
                return files;
            }

            string libFolder = Path.GetDirectoryName(Path.GetFullPath(matLibFile));
            foreach (XmlNode node in doc.SelectNodes("//@* | //text()"))
            {
                string value = node.Value == null ? string.Empty : node.Value.Trim();
                if (!IsMapFile(value))
                    continue;
                string file = Path.IsPathRooted(value) ? value : Path.Combine(libFolder, value);
                if (!files.Contains(file, true))
                    files.Add(file);
            }
            return files;
        }

        private static bool IsMapFile(string value)
        {
            if (value.Length == 0 || value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            string ext = Path.GetExtension(value);
            foreach (string mapExt in MapExtensions)
            {
                if (string.Equals(ext, mapExt, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
