using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native types of the module's native half that the managed code names and no file declares. Declared
// the way the module declares its other native types (opaque [NativeCppClass] blocks); sizes other than
// the two the code states are one pointer. The native half is absent, so none of them exist at run time.

/// <summary>
/// Native style object behind a StyleContextBase; the managed code only holds and casts the pointer.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecDiStyleBase
{
	private long nativeData;
}

/// <summary>
/// Native style (one view of the pointer a StyleContextBase holds).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecDiStyle
{
	private long nativeData;
}

/// <summary>
/// Native style file (one view of the pointer a StyleContextBase holds).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecDiStyleFile
{
	private long nativeData;
}

/// <summary>
/// Native style source (one view of the pointer a StyleContextBase holds).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecDiStyleSource
{
	private long nativeData;
}

/// <summary>
/// Native style context (one view of the pointer a StyleContextBase holds).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecDiStyleContext
{
	private long nativeData;
}

/// <summary>
/// Native wrapper of a managed content library manager; told of content changes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecMgdContentLibraryManager
{
	private long nativeData;
}

/// <summary>
/// Native wrapper of the managed style import palette (16 bytes, as Utilites allocates it).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AecMgdStyleImportPalette
{
	private long nativeData;
}

/// <summary>
/// Native wrapper of the managed style library manager (32 bytes, as Utilites frees it).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct AecMgdDiStyleLibraryManager
{
	private long nativeData;
}

/// <summary>
/// Native preview worker interface.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IAecStylePreviewWorker
{
	private long nativeData;
}

/// <summary>
/// The native style helper.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecStyleHelper
{
	private long nativeData;
}

/// <summary>
/// Native style import palette interface.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IAecStyleImportPalette
{
	private long nativeData;
}

/// <summary>
/// Native style library manager interface.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IAecDiStyleLibraryManager
{
	private long nativeData;
}
