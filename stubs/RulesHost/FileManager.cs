// Stand-in for the second CAD host's FileManager: not the real host.
using System.IO;

namespace Inventor
{
    public class FileManager
    {
        /// <summary>A DWG file is the host's own when its first line says so (the stand-in's own marker).</summary>
        public bool IsInventorDWG(string FullFileName)
        {
            int cut = FullFileName.IndexOf('<');
            string path = cut < 0 ? FullFileName : FullFileName.Substring(0, cut);
            if (!File.Exists(path))
                return false;
            using (var reader = new StreamReader(path))
                return reader.ReadLine() == "RulesHost drawing";
        }
    }
}
