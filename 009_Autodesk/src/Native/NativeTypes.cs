// Native half of the mixed-mode module (the IFC writer behind AecIfcFrameworkCpp.dll): absent here. Its
// native types are declared as the module declares its own ([NativeCppClass] sized structs), so the managed
// half compiles; they hold no data here and cannot be used.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>Handle of an object in the native IFC model (step line).</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OdDAIObjectId
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OdDAIObject
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct de
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct MyClassification
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OdIfcMaterialDefinition
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OdIFCMaterialList
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OdIfcMaterialUsageDefinition
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OdIfcPropertyAbstraction
{
    private long alignment;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OdProfileImp
{
    private long alignment;
}

/// <summary>The open IFC file of the native writer.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IfcFile
{
    private long alignment;
}

namespace IBSE.std
{
    /// <summary>Native map of value types (std::map instance).</summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct gj
    {
        private long alignment;
    }
}

/// <summary>The IFC toolkit's composition enumeration (native).</summary>
public enum IfcElementCompositionEnum
{
    kIfcCOMPLEX,
    kIfcELEMENT,
    kIfcPARTIAL,
    kIfcElementCompositionEnum_unset
}

/// <summary>Handle of an IfcProduct in the native model (4 bytes, as the other _Hnd handles).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcProduct_Hnd
{
    private int m_hndUnderlying;
}
