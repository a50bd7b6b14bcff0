// Native half of the mixed-mode module: the sample exchanger object that FwSample owns, absent here.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct FwSampleExchanger
{
    private long alignment;
}
