using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native block of the module's native half: the web-services sign-in wrapper; layout size
/// must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct WebServicesWrapper
{
	private long nativeData;

	/// <summary>
	/// Native enum of the balloons the wrapper shows; the managed side names these three.
	/// </summary>
	internal enum BalloonType
	{
		Login,
		Logout,
		SessionExpired
	}
}
