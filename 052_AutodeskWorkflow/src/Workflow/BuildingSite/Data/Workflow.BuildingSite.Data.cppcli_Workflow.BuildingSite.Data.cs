// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingSite.Data
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BasePoint
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BuildingData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct Door
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct Floor
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct FootprintData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct Roof
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct RoofDrain
    {
        private long _storage;
    }
}
