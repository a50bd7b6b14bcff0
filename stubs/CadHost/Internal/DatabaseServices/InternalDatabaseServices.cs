// Stand-in for the host's internal database services namespace: not the real host. Part 036 imports the
// namespace and uses none of its types; this empty class only makes the namespace exist.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    internal static class InternalDatabaseServices
    {
    }
}
