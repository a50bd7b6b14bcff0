using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native cloning helper (8 bytes, as its wrapper frees it): use-transactions at 0, overwrite
/// dependent objects at 1, include default display system at 2, merge behaviour (an int) at 4.
/// Its inline option accessors are compiled into this module (ModuleMethods); cloning itself is
/// native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AecCloningHelper
{
	private long alignment;
}
