// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingComponent.Representations
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BackRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BottomRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BoundingBoxRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct FrontRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct LeftRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct ModelRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct RightRepresentation
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct TopRepresentation
    {
        private long _storage;
    }
}
