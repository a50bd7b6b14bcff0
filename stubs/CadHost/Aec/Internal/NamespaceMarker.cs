// Stand-in for the host's namespace Autodesk.Aec.Internal: not the real host. Part 006 imports this namespace
// (its files name it in using directives) but uses none of its types, so the stand-in holds only
// this marker for the namespace to exist.
namespace Autodesk.Aec.Internal
{
    internal static class NamespaceMarker
    {
    }
}
