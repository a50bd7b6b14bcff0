/*
 * Declares AcDbText as 16 opaque native bytes; a private long gives it 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcDbText
{
	private long alignment;
}
