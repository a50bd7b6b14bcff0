/*
 * Declares an 8-byte opaque native layout, LanguageSupport, in CrtImplementationDetails; its
 * private long only fixes alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;


namespace CrtImplementationDetails
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
		private long alignment;
	}
}
