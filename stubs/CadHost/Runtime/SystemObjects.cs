// Stand-in for the host's system objects (Autodesk.AutoCAD.Runtime.SystemObjects): not the real host.
// The product's language is English (US). Native modules (.arx) are not here: LoadModule says so and loads
// nothing, so the module's functions stay absent; LoadApp/UnloadApp record which ones were asked for
// (LoadedApps) and report each load on the command line. No service of the host is loaded, so none is found.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    public static class SystemObjects
    {
        public static Hashtable ServiceDictionary { get; } = new Hashtable();
        public static Dictionary ClassDictionary { get; } = new Dictionary();

        public static class DynamicLinker
        {
            internal static readonly List<string> LoadedApps = new List<string>();

            public static int ProductLcid => 1033;

            public static bool LoadModule(string fileName, bool printErrors, bool asCommand)
            {
                if (printErrors) CadHost.Host.Write("\nNative module " + fileName + " is not present under the host stand-in.\n");
                return false;
            }

            public static bool LoadApp(string fileName, bool printIt, bool asCmd)
            {
                if (!LoadedApps.Exists(a => string.Equals(a, fileName, StringComparison.OrdinalIgnoreCase)))
                    LoadedApps.Add(fileName);
                if (printIt) CadHost.Host.Write("\nNative module " + fileName + " asked for (not loaded: native modules are absent).\n");
                return true;
            }

            public static bool UnloadApp(string fileName, bool printIt)
            {
                bool removed = LoadedApps.RemoveAll(a => string.Equals(a, fileName, StringComparison.OrdinalIgnoreCase)) > 0;
                if (printIt && removed) CadHost.Host.Write("\nNative module " + fileName + " unloaded.\n");
                return removed;
            }
        }
    }
}
