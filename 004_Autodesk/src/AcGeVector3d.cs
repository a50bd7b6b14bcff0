/*
 * AcGeVector3d takes 24 sequential native bytes; a private double sets its alignment, nothing
 * more.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct AcGeVector3d
{
	private double alignment;
}
