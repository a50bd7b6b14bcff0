// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingComponent.Connectors
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BalancedPowerSpecification
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct CableTraySpecification
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct ConduitSpecification
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct DuctSpecification
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct GenericElectricalSpecification
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct PipeSpecification
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct UnbalancedPowerSpecification
    {
        private long _storage;
    }
}
