// Native half of the mixed-mode module: the IFC toolkit's select value, absent here; declared as the
// module declares its native types (see OdDAI/OdDAI.cs).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OdDAI;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Select
{
    private long alignment;
}
