// Stand-in for the host's data-extraction API (a source drawing, kept relative to the template's folder): not the real host.
using System;
using System.IO;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxFileReference
    {
        public DxFileReference(string rootDirectory, string filePath)
        {
            FullPath = Path.GetFullPath(filePath);
            RootDirectory = rootDirectory ?? "";
        }

        public string FullPath { get; }
        public string RootDirectory { get; set; }

        /// <summary>The path from the root directory (the full path when there is none or it is elsewhere).</summary>
        public string RelativePath
        {
            get
            {
                if (RootDirectory.Length == 0) return FullPath;
                var root = Path.GetFullPath(RootDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return FullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? FullPath.Substring(root.Length) : FullPath;
            }
        }
    }
}
