// Stand-in for the external drawing-to-scene converter (Dwg2Spd.exe "input drawing" "output scene"): not the
// real converter. The scene file it writes is plain text: a header, then one line per object of the drawing
// text. Paths may use backslashes, as the host gives them.
using System;
using System.IO;
using System.Linq;

namespace SceneConverter
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Dwg2Spd input-drawing output-scene");
                return 2;
            }
            var input = Existing(args[0]);
            if (input == null)
            {
                Console.Error.WriteLine("no drawing " + args[0]);
                return 1;
            }
            var objects = File.ReadAllLines(input).Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#")).ToList();
            var output = File.Exists(args[1]) || Directory.Exists(Path.GetDirectoryName(args[1]) ?? ".") ? args[1] : args[1].Replace('\\', '/');
            using (var writer = new StreamWriter(output))
            {
                writer.WriteLine("SPD 1");
                writer.WriteLine("source " + Path.GetFileName(input.Replace('\\', '/')));
                writer.WriteLine("objects " + objects.Count);
                foreach (var line in objects) writer.WriteLine(line);
            }
            return 0;
        }

        private static string Existing(string path)
        {
            if (File.Exists(path)) return path;
            var unix = path.Replace('\\', '/');
            return File.Exists(unix) ? unix : null;
        }
    }
}
