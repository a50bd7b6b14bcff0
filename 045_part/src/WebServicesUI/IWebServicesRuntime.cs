using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.WebServicesUI;

/// <summary>
/// Opaque native interface block of the module's native half (a vtable pointer); layout size must
/// match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IWebServicesRuntime
{
	private long nativeData;
}
