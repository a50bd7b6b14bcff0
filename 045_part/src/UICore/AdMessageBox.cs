using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.UICore;

/// <summary>
/// Opaque native block of the module's native half: its message box; layout size must match
/// native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AdMessageBox
{
	private long nativeData;

	/// <summary>
	/// Native enum of the message box's standard buttons, one flag a button; its values are set by
	/// native code.
	/// </summary>
	internal enum StandardButton
	{
	}
}
