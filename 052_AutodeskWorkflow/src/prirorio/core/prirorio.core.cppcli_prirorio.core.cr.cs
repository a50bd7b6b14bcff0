/*
 * Declares an opaque 8-byte struct matching a native class layout.
 */
namespace prirorio.core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct StringPointer
    {
        private long _storage;
        
        [SpecialName]
        public static unsafe void Release(StringPointer* pointer)
        {
            // Release forwards the struct's own address to Module1.cbe.
            Module1.cbe(pointer);
        }
    }
}
