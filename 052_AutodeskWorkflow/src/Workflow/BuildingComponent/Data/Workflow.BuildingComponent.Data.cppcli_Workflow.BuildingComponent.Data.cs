// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingComponent.Data
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout with Size=8 over one private long makes the struct exactly eight bytes,
    /// with nothing managed code can read, so it is only useful through a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct AirTerminalData
    {
        /// <summary>
        /// The long gives the struct its eight bytes; it is private and nothing here reads it.
        /// </summary>
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct CaseworkData
    {
        private long _storage;
    }

    /// <summary>
    /// NativeCppClass marks the struct as an unmanaged native type rather than a managed value type
    /// with fields of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct CommDeviceData
    {
        private long _storage;
    }

    /// <summary>
    /// ComponentData is declared exactly like the category-specific structs around it: no methods,
    /// no accessors, and the same eight-byte size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct ComponentData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct DataDeviceData
    {
        private long _storage;
    }

    /// <summary>
    /// DoorData is a separate type from Workflow.BuildingSite.Data.Door, so a pointer to one cannot
    /// be used as the other without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct DoorData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct DuctAccessoryData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct ElectricalEquipmentData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct ElectricalFixtureData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct FireAlarmDeviceData
    {
        private long _storage;
    }

    /// <summary>
    /// FurnitureData and FurnitureSystemData are distinct types despite the shared prefix, each
    /// with its own size attribute and field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct FurnitureData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct FurnitureSystemData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct GenericModelData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct LightingFixtureData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct MechanicalEquipmentData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct PipeAccessoryData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct PlumbingFixtureData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct SecurityDeviceData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct SpecialityEquipmentData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct TelephoneDeviceData
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct WindowData
    {
        /// <summary>
        /// Changing Size or the field type changes the struct's managed size, which sizeof and
        /// pointer arithmetic on these structs would pick up.
        /// </summary>
        private long _storage;
    }
}
