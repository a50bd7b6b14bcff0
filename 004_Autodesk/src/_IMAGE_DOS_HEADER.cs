/*
 * Reserves 64 bytes for _IMAGE_DOS_HEADER, aligned by a private short and flagged UnsafeValueType
 * for overrun checks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct _IMAGE_DOS_HEADER
{
	private short alignment;
}
