/*
 * Internal, opaque value types marked with NativeCppClass. Each one reserves a fixed number of
 * bytes through StructLayout Size and has one private field that sets its alignment; the remaining
 * bytes have no names.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
namespace OdDAI;

/// <summary>
/// Size fixes the struct at 8 bytes, the same size the single long field would give on its own.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Aggr
{
    private long alignment;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct NativeHandle
{
    private long alignment;
}
/// <summary>
/// 24 bytes are reserved, but only the first 8 belong to the named field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ApplicationInstance
{
    private long alignment;
}
/// <summary>
/// 4 bytes with an int field, so the alignment is 4 rather than 8. Inside namespace OdDAI the
/// simple name Boolean resolves to this struct, not to System.Boolean.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Boolean
{
    private int alignment;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ConstIterator
{
    private long alignment;
}
/// <summary>
/// DaiException, ErrorEvent and FileDescription each reserve 40 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct DaiException
{
    private long alignment;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct ErrorEvent
{
    private long alignment;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct FileDescription
{
    private long alignment;
}
/// <summary>
/// At 80 bytes this is the largest layout here; the 8-byte field covers only the first 8 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct FileName
{
    private long alignment;
}
