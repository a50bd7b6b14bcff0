using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native array of keyword entries: a pointer to the entry pointers at 0, the allocated length at
/// 8 and the used length at 12. Its inline accessors are compiled into this module (ModuleMethods).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AecKeywordArray
{
	private long alignment;
}
