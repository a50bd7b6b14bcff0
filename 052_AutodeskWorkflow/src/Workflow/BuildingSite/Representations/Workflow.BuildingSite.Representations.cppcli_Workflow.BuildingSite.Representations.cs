// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingSite.Representations
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct FootprintRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct PropertyLineRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct ShellRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct SiteRepresentation
    {
        private long _storage;
    }
}
