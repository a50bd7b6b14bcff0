// Stand-in for the host CAD program's Registry: not the real host.
// The host's registry roots, kept in memory for the session.
namespace Autodesk.AutoCAD.Runtime
{
    public static class Registry
    {
        public static RegistryKey CurrentUser { get; } = new RegistryKey("HKEY_CURRENT_USER");

        public static RegistryKey LocalMachine { get; } = new RegistryKey("HKEY_LOCAL_MACHINE");
    }
}
