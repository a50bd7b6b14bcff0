using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.CustomMigrator;
using Microsoft.Win32;
using Xunit;

namespace Tests.P026
{
    /// <summary>
    /// Registry and folders of one test: under Mono the machine hive goes to a temp folder
    /// (MONO_REGISTRY_PATH, read at the first registry use), and every key a test writes is below
    /// Software\[Vendor] of its own, removed at the end in both hives.
    /// </summary>
    public sealed class Sandbox : IDisposable
    {
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        static Sandbox()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH",
                    Path.Combine(Path.GetTempPath(), "p026-registry-" + Guid.NewGuid().ToString("N")));

            // The test runner runs a shadow copy of the part, away from the native stand-ins beside
            // it in out/ (which its .dll.config maps kernel32.dll and userdata.dll to): load them
            // from out/ first, so the part's load by name finds them.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                string outDir = Path.GetDirectoryName(new Uri(typeof(Migrator).Assembly.CodeBase).LocalPath);
                foreach (string lib in new[] { "libwinini.so", "libuserdata.so" })
                    dlopen(Path.Combine(outDir, lib), 0x102 /* RTLD_NOW | RTLD_GLOBAL */);
            }
        }

        public string Vendor { get; } = "P026T" + Guid.NewGuid().ToString("N");
        public string Dir { get; }

        public Sandbox()
        {
            Dir = Path.Combine(Path.GetTempPath(), Vendor);
            Directory.CreateDirectory(Dir);
        }

        /// <summary>Software\[Vendor]\[product]\[release]\[id-tag:lang].</summary>
        public string Root(string product, string release, string locale = "ACAD-0001:409")
        {
            return "Software\\" + Vendor + "\\" + product + "\\" + release + "\\" + locale;
        }

        public static void Set(RegistryKey hive, string key, string name, object value)
        {
            using (RegistryKey k = hive.CreateSubKey(key))
                k.SetValue(name, value);
        }

        public static object Get(RegistryKey hive, string key, string name)
        {
            using (RegistryKey k = hive.OpenSubKey(key))
                return k == null ? null : k.GetValue(name);
        }

        public string File(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                try { hive.DeleteSubKeyTree("Software\\" + Vendor); } catch (ArgumentException) { }
            }
            foreach (string dir in new[] { Dir, Path.Combine(ZipExtractUtil.ExtractDir, Dir.TrimStart('/')) })
            {
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }

    /// <summary>Collects what the migration logs as XML elements.</summary>
    public sealed class XmlLog : IXmlLog
    {
        public readonly List<string> Messages = new List<string>();
        public void LogXMLStartSection(LogSection section) { }
        public void LogXMLEndSection() { }
        public void LogXMLElement(LogOperation operation, LogCategory category, string message)
        {
            Messages.Add(category + ": " + message);
        }
    }

    /// <summary>Tests that share the registry, the static state of the part, or both run one at a time.</summary>
    [CollectionDefinition("P026")]
    public class P026Collection
    {
    }
}
