// Stand-in for the host's system objects (Autodesk.AutoCAD.Runtime.SystemObjects): not the real host.
// The product's language is English (US). Native modules (.arx) are not here: LoadModule says so and loads
// nothing, so the module's functions stay absent. No service of the host is loaded, so none is found.
using System.Collections;

namespace Autodesk.AutoCAD.Runtime
{
    public static class SystemObjects
    {
        public static Hashtable ServiceDictionary { get; } = new Hashtable();

        public static class DynamicLinker
        {
            public static int ProductLcid => 1033;

            public static bool LoadModule(string fileName, bool printErrors, bool asCommand)
            {
                if (printErrors) CadHost.Host.Write("\nNative module " + fileName + " is not present under the host stand-in.\n");
                return false;
            }
        }
    }
}
