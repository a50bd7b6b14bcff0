using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Native list of the categories left out of a picture (a std::vector: three pointers), held
    /// by the native half of this module, which is absent here.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bf
    {
        private long storage;
    }
}
