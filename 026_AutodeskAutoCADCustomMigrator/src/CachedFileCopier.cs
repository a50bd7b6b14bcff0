using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Copies files for a migration and remembers each copy made, so the same source file is not
    /// copied onto the same destination twice in one run (several profiles often name the same
    /// support files).
    /// </summary>
    public static class CachedFileCopier
    {
        private static readonly Dictionary<string, string> s_copied =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static void Copy(string sourceFile, string destFile, bool overwrite)
        {
            string fullDest = Path.GetFullPath(destFile);
            string fullSource = Path.GetFullPath(sourceFile);
            string copiedFrom;
            if (s_copied.TryGetValue(fullDest, out copiedFrom)
                && string.Equals(copiedFrom, fullSource, StringComparison.OrdinalIgnoreCase)
                && File.Exists(fullDest))
                return;

            File.Copy(fullSource, fullDest, overwrite);
            s_copied[fullDest] = fullSource;
        }
    }
}
