/*
 * Points the broker at TranslationEngine.exe and TranslationHost beside the RceBroker assembly,
 * with a temporary folder made once per run, then lets tests write model files there and start
 * extra host processes. Tests in the Engine collection never run alongside any other tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using RceBrokerUtils;
using Xunit;

namespace Tests.P050
{
    /// <summary>The stand-in translation engine in out/, and a model file for it.</summary>
    internal static class Engine
    {
        /// <summary>
        /// CodeBase is a file URI, so Uri.LocalPath turns it into a path before its directory is
        /// taken.
        /// </summary>
        public static string OutDir => Path.GetDirectoryName(new Uri(typeof(RceBroker).Assembly.CodeBase).LocalPath);

        public static string Broker => Path.Combine(OutDir, "TranslationEngine.exe");

        public static string Host => Path.Combine(OutDir, "TranslationHost");

        public static string Folder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p050-engine-" + Guid.NewGuid().ToString("N"))).FullName;

        public static void Init() => BrokerInitializationInfo.Init(Broker, Host, Folder, 1033);

        public static string Model(string name, params string[] lines)
        {
            string file = Path.Combine(Folder, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        public static Process StartHost() =>
            Process.Start(new ProcessStartInfo(Host, "HOST /PID=" + Process.GetCurrentProcess().Id) { UseShellExecute = false });
    }

    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
