// Stand-in for the model-translation engine (its broker executable and, bundled as
// TranslationHost, its host process): not the real engine. A "model" here is a plain text file,
// one element a line; a line "warning: text" is an element that the engine warns about, a line
// "view: name" is a view. It answers the verbs on standard output as the broker's callers parse
// them: progress "label: NN%", warnings "<Warning>text</Warning>", each line base64-encoded when
// asked with /PROGRESS=base64; failures go to standard error with exit code 1.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace TranslationEngine
{
    internal static class Program
    {
        private const int EngineVersion = 2024;
        private const int TranslatorVersion = 7;
        private const int GeometryVersion = 229;

        private static bool _base64;

        private static int Main(string[] args)
        {
            if (args.Length == 0)
                return Fail("No verb given.");

            _base64 = args.Contains("/PROGRESS=base64", StringComparer.OrdinalIgnoreCase);
            string[] values = args.Skip(1).Where(a => !IsSwitch(a)).ToArray();

            try
            {
                switch (args[0].ToUpperInvariant())
                {
                    case "HOST": return Host(Switch(args, "/PID"));
                    case "INIT": return Init(Value(values, 0), Switch(args, "/PID"));
                    case "OPEN": return Open(Value(values, 0));
                    case "INFO": return Info(Value(values, 0), Value(values, 1));
                    case "CREATE3DVIEW": return ReadModel(Value(values, 0)) == null ? 1 : 0;
                    case "CLOSE": return 0;
                    case "VERSION": return Version(Value(values, 0));
                    case "CREATERVT": return CreateModel(Value(values, 0), Value(values, 1), false);
                    case "UPDATERVT": return CreateModel(Value(values, 0), Value(values, 1), true);
                    case "IMAGE": return Image(Value(values, 0), Value(values, 2));
                    default: return Fail("Unknown verb '" + args[0] + "'.");
                }
            }
            catch (Exception ex)
            {
                return Fail(ex.Message);
            }
        }

        /// <summary>A switch is "/NAME=value"; a path that starts with '/' is a value.</summary>
        private static bool IsSwitch(string arg)
        {
            int equals = arg.IndexOf('=');
            return arg.StartsWith("/") && equals > 1 && arg.IndexOf('/', 1, equals - 1) < 0;
        }

        private static string Value(string[] values, int index)
        {
            if (index >= values.Length)
                throw new ArgumentException("Missing argument " + (index + 1) + ".");
            return values[index];
        }

        private static int Switch(string[] args, string name)
        {
            string arg = args.FirstOrDefault(a => a.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase));
            return arg != null && int.TryParse(arg.Substring(name.Length + 1), out int value) ? value : 0;
        }

        private static void Write(string line)
        {
            Console.Out.WriteLine(_base64 ? Convert.ToBase64String(Encoding.UTF8.GetBytes(line)) : line);
            Console.Out.Flush();
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }

        private static string[] ReadModel(string fileName)
        {
            if (!File.Exists(fileName))
            {
                Fail("Cannot open '" + fileName + "'.");
                return null;
            }
            return File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0).ToArray();
        }

        /// <summary>The host lives until its client process (/PID) ends, or until it is killed.</summary>
        private static int Host(int clientId)
        {
            for (; ; )
            {
                Thread.Sleep(500);
                if (clientId <= 0)
                    continue;
                try
                {
                    if (Process.GetProcessById(clientId).HasExited)
                        return 0;
                }
                catch (ArgumentException)
                {
                    return 0;
                }
            }
        }

        /// <summary>Starts the host beside this program unless one runs already.</summary>
        private static int Init(string enginePath, int clientId)
        {
            if (!Directory.Exists(enginePath))
                return Fail("Cannot find the engine folder '" + enginePath + "'.");

            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TranslationHost");
            if (Process.GetProcessesByName("TranslationHost").Length > 0)
                return 0;
            if (!File.Exists(host))
                return Fail("Cannot find the engine host '" + host + "'.");

            Process.Start(new ProcessStartInfo(host, "HOST /PID=" + clientId)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            return 0;
        }

        private static int Open(string fileName)
        {
            string[] lines = ReadModel(fileName);
            if (lines == null)
                return 1;

            string label = "Opening: " + Path.GetFileName(fileName);
            Write(label + ": 0%");
            for (int i = 0; i < lines.Length; i++)
            {
                Thread.Sleep(20);
                if (lines[i].StartsWith("warning:", StringComparison.OrdinalIgnoreCase))
                    Write("<Warning>" + lines[i].Substring("warning:".Length).Trim() + "</Warning>");
                Write(label + ": " + (i + 1) * 100 / lines.Length + "%");
            }
            return 0;
        }

        private static int Info(string fileName, string xmlFile)
        {
            string[] lines = ReadModel(fileName);
            if (lines == null)
                return 1;

            int views = lines.Count(l => l.StartsWith("view:", StringComparison.OrdinalIgnoreCase));
            File.WriteAllText(xmlFile,
                "<RevitDocumentStatistics>" +
                "<FileSize>" + new FileInfo(fileName).Length + "</FileSize>" +
                "<MajorVersion>" + EngineVersion + "</MajorVersion>" +
                "<Language>1033</Language>" +
                "<ViewsCount>" + views + "</ViewsCount>" +
                "<ElementsCount>" + (lines.Length - views) + "</ElementsCount>" +
                "<IsRvtZip>false</IsRvtZip>" +
                "<FilesCount>1</FilesCount>" +
                "</RevitDocumentStatistics>");
            return 0;
        }

        private static int Version(string xmlFile)
        {
            File.WriteAllText(xmlFile,
                "<TranslationInfo>" +
                "<RevitVersion>" + EngineVersion + "</RevitVersion>" +
                "<RevitBrivalinVersion>" + TranslatorVersion + "</RevitBrivalinVersion>" +
                "<RevitAsmVersion>" + GeometryVersion + "</RevitAsmVersion>" +
                "</TranslationInfo>");
            return 0;
        }

        /// <summary>Writes the model from the exchange file's elements; an update needs the model.</summary>
        private static int CreateModel(string modelFile, string exchangeFile, bool update)
        {
            if (update && ReadModel(modelFile) == null)
                return 1;
            string[] elements = ReadModel(exchangeFile);
            if (elements == null)
                return 1;
            File.WriteAllLines(modelFile, elements);
            return 0;
        }

        /// <summary>Renders a blank picture of the model's view.</summary>
        private static int Image(string modelFile, string jpgFile)
        {
            if (ReadModel(modelFile) == null)
                return 1;
            using (Bitmap bitmap = new Bitmap(64, 64))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                bitmap.Save(jpgFile, ImageFormat.Jpeg);
            }
            return 0;
        }
    }
}
