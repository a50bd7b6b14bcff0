/*
 * Declares _RTL_CRITICAL_SECTION as 40 opaque native bytes, aligned to 8 bytes by a private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
	private long alignment;
}
