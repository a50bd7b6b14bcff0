/*
 * Declares five opaque native layouts in the ATL namespace, sized 96, 72, 8, 8 and 64 bytes. Each
 * holds just a private long that sets 8-byte alignment, so managed code sees no fields inside any
 * of them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct CAtlBaseModule
	{
		private long alignment;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct CAtlComModule
	{
		private long alignment;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct OpaqueRecordF
	{
		private long alignment;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IAtlStringMgr
	{
		private long alignment;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct _ATL_OBJMAP_ENTRY110
	{
		private long alignment;
	}
}
