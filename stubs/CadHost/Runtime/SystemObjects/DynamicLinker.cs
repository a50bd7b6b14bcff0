// Stand-in for the host CAD program's dynamic linker: not the real host. The product's language is English (US).
// Native modules (.arx) are not here: LoadModule says so and loads nothing; the module's functions stay absent.
namespace Autodesk.AutoCAD.Runtime.SystemObjects
{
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
