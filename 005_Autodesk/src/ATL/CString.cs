using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	/// <summary>
	/// Native string of the module: one pointer to its zero-terminated wide characters.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CString
	{
		private long alignment;
	}
}
