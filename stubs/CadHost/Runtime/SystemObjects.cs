// Stand-in for the host CAD program's SystemObjects: not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public static class SystemObjects
    {
        public static DynamicLinker DynamicLinker { get; } = new DynamicLinker();
        public static Dictionary ClassDictionary { get; } = new Dictionary();
    }
}
