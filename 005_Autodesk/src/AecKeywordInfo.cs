using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native keyword entry: three strings (local keyword at 0, global keyword at 8, option string at
/// 16, each an ATL CString) and three flags (visible at 24, enabled at 25, default at 26). Its
/// inline accessors are compiled into this module (ModuleMethods).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct AecKeywordInfo
{
	private long alignment;
}
