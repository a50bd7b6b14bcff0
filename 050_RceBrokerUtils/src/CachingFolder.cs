using System.IO;

namespace RceBrokerUtils
{
    /// <summary>
    /// Folder of the local copies of model files that the engine works on; a copy is named by the
    /// MD5 of the original file's full path.
    /// </summary>
    public static class CachingFolder
    {
        private static string Location => Path.Combine(Path.GetTempPath(), "RceBrokerCache");

        private static string CachedFile(string fileName)
        {
            return Path.Combine(Location, MD5Utils.Encode(Path.GetFullPath(fileName)) + Path.GetExtension(fileName));
        }

        /// <summary>Deletes the cached copy of the file, if there is one.</summary>
        public static void Delete(string fileName)
        {
            string cached = CachedFile(fileName);
            if (File.Exists(cached))
                File.Delete(cached);
        }
    }
}
