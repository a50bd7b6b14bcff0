using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Merges a support file of an older release into the destination's copy. The base merge
    /// serves files made of named blocks, each opened by a "*NAME" line (hatch patterns): the
    /// source's blocks whose names the destination lacks are appended to the destination.
    /// </summary>
    public class FileMigrator
    {
        /// <summary>
        /// Returns the names of the blocks appended to destFile.
        /// </summary>
        public virtual StringCollection MigrateFile(string srcFile, string destFile)
        {
            Encoding encodingSrc;
            Encoding encodingDest;
            List<KeyValuePair<string, List<string>>> srcBlocks = ReadBlocks(srcFile, out encodingSrc);
            List<KeyValuePair<string, List<string>>> destBlocks = ReadBlocks(destFile, out encodingDest);

            MatchFileEncoding(encodingSrc, ref encodingDest, destFile);

            var destNames = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            foreach (var block in destBlocks)
                destNames.Add(block.Key);

            StringCollection added = new StringCollection();
            string lastLine = "";
            if (File.Exists(destFile))
            {
                foreach (string line in File.ReadAllLines(destFile, encodingDest))
                    lastLine = line;
            }

            using (StreamWriter sw = new StreamWriter(destFile, true, encodingDest))
            {
                if (lastLine.Length > 0)
                    sw.WriteLine();
                foreach (var block in srcBlocks)
                {
                    if (destNames.Contains(block.Key))
                        continue;
                    destNames.Add(block.Key);
                    added.Add(block.Key);
                    foreach (string line in block.Value)
                        sw.WriteLine(line);
                }
            }
            return added;
        }

        /// <summary>
        /// Makes the destination file's encoding able to hold the source's text: when the source
        /// is a Unicode file and the destination is not, the destination is rewritten in the
        /// source's encoding and destEncoding is changed to it. Returns true if it rewrote the file.
        /// </summary>
        protected bool MatchFileEncoding(Encoding srcEncoding, ref Encoding destEncoding, string destFile)
        {
            if (srcEncoding == null || destEncoding == null || srcEncoding.CodePage == destEncoding.CodePage)
                return false;
            if (!IsUnicode(srcEncoding) || IsUnicode(destEncoding))
                return false;
            if (!File.Exists(destFile))
                return false;

            string text = File.ReadAllText(destFile, destEncoding);
            File.WriteAllText(destFile, text, srcEncoding);
            destEncoding = srcEncoding;
            return true;
        }

        private static bool IsUnicode(Encoding encoding)
        {
            return encoding is UnicodeEncoding || encoding is UTF8Encoding || encoding is UTF32Encoding;
        }

        // Blocks in file order; lines before the first "*NAME" line belong to no block.
        private static List<KeyValuePair<string, List<string>>> ReadBlocks(string fileName, out Encoding encoding)
        {
            var blocks = new List<KeyValuePair<string, List<string>>>();
            encoding = Encoding.Default;
            if (!File.Exists(fileName))
                return blocks;

            using (StreamReader sr = new StreamReader(fileName, Encoding.Default, true))
            {
                List<string> current = null;
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string trimmed = line.Trim();
                    if (trimmed.StartsWith("*"))
                    {
                        string name = trimmed.Substring(1).Split(',')[0].Trim();
                        current = new List<string>();
                        blocks.Add(new KeyValuePair<string, List<string>>(name, current));
                    }
                    if (current != null && trimmed.Length > 0)
                        current.Add(line);
                }
                encoding = sr.CurrentEncoding;
            }
            return blocks;
        }
    }
}
