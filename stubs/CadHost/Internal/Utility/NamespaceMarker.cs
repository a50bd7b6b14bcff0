// Stand-in for the host's namespace Autodesk.AutoCAD.Internal.Utility: not the real host. Part 020 imports this
// namespace (its files name it in using directives) but uses none of its types, so the stand-in holds only
// this marker for the namespace to exist.
namespace Autodesk.AutoCAD.Internal.Utility
{
    internal static class NamespaceMarker
    {
    }
}
