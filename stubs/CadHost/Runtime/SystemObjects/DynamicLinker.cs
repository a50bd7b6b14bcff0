// Stand-in for the host CAD program's dynamic linker: not the real host. The product's language is English (US).
namespace Autodesk.AutoCAD.Runtime.SystemObjects
{
    public static class DynamicLinker
    {
        public static int ProductLcid => 1033;
    }
}
