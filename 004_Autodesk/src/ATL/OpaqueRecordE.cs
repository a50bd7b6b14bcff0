using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;


namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OpaqueRecordE
	{
		[SpecialName]
		public static unsafe void ReleaseNative(OpaqueRecordE* instance)
		{
			unsafe
			{
				// Hands the native instance to Module1.ReleaseNative for release. The pointer should not be
				// used after this call.
				Module1.ReleaseNative(instance);
			}
		}

		private long alignment;
	}
}
