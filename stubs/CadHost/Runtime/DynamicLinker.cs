// Stand-in for the host CAD program's DynamicLinker: not the real host. Native application modules cannot be
// loaded here: it records which ones were asked for (LoadedApps) and reports each load on the command line.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    public class DynamicLinker
    {
        internal readonly List<string> LoadedApps = new List<string>();

        internal DynamicLinker() { }

        /// <summary>The language of the product: here the user's UI culture.</summary>
        public int ProductLcid => System.Globalization.CultureInfo.CurrentUICulture.LCID;

        public bool LoadApp(string fileName, bool printIt, bool asCmd)
        {
            if (!LoadedApps.Exists(a => string.Equals(a, fileName, StringComparison.OrdinalIgnoreCase)))
                LoadedApps.Add(fileName);
            if (printIt) CadHost.Host.Write("\nNative module " + fileName + " asked for (not loaded: native modules are absent).\n");
            return true;
        }

        public bool UnloadApp(string fileName, bool printIt)
        {
            bool removed = LoadedApps.RemoveAll(a => string.Equals(a, fileName, StringComparison.OrdinalIgnoreCase)) > 0;
            if (printIt && removed) CadHost.Host.Write("\nNative module " + fileName + " unloaded.\n");
            return removed;
        }
    }
}
