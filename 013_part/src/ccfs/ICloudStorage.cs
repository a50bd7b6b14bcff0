using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ccfs;

/// <summary>
/// Opaque native interface block of the module's native half (a vtable pointer); layout size must
/// match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ICloudStorage
{
	private long nativeData;

	/// <summary>
	/// Native enum of the storage environment that the builder is set to.
	/// </summary>
	internal enum ACAD360Env
	{
	}

	/// <summary>
	/// Native enum of a file list's state.
	/// </summary>
	internal enum FileListStatus
	{
	}
}
