// Stand-in for the host CAD program's start: not the real host. See shared/DESIGN.md ("The start").
// mono out/CadHost.exe [drawing.txt]: loads out/NNN_*.dll beside it, opens the drawing (a plain drawing text,
// see DrawingText.cs) or an empty one, and reads commands from standard input at the "Command: " prompt.
using System;
using System.IO;
using System.Linq;

namespace CadHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            return Start(args, Console.In, Console.Out, dir, Console.IsInputRedirected);
        }

        /// <summary>The start: loads the part assemblies NNN_*.dll of pluginDirectory, opens the drawing named by
        /// args[0] (if any), runs the prompt over input until its end or QUIT, then calls Terminate.</summary>
        public static int Start(string[] args, TextReader input, TextWriter output, string pluginDirectory, bool echoInput)
        {
            Host.Reset();
            Host.UseOutput(output);
            if (!string.IsNullOrEmpty(pluginDirectory) && Directory.Exists(pluginDirectory))
            {
                var files = Directory.GetFiles(pluginDirectory, "*.dll")
                    .Where(f => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(f), @"^\d{3}_.*\.dll$"))
                    .OrderBy(f => f, StringComparer.Ordinal);
                foreach (var file in files)
                {
                    try { Host.LoadFile(file); }
                    catch (System.Exception e) { output.WriteLine("Cannot load " + Path.GetFileName(file) + ": " + e.Message); }
                }
            }
            if (args != null && args.Length > 0)
            {
                try { Host.OpenDrawing(args[0]); }
                catch (System.Exception e)
                {
                    output.WriteLine("Cannot open " + args[0] + ": " + e.Message);
                    return 1;
                }
            }
            Host.RunPrompt(input, output, echoInput);
            Host.Terminate();
            output.WriteLine();
            output.Flush();
            return 0;
        }
    }
}
