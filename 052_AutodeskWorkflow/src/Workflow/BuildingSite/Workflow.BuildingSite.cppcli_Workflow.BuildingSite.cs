// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingSite
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct Building
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BuildingCollection
    {
        private long _storage;
    }
}
