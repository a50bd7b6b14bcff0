/*
 * Declares an opaque struct matching the layout of a native exception_ptr, with copy and destroy
 * hooks that pass raw addresses to Module1 helpers.
 */
namespace std
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Size fixes the struct at 16 bytes, although the declared field covers only 8 of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=16), NativeCppClass]
    internal struct exception_ptr
    {
        private long _storage;
        
        [SpecialName]
        public static unsafe void CopyFrom(exception_ptr* target, exception_ptr* source)
        {
            // A null target makes the copy do nothing.
            if (target != null)
            {
                Module1.__ExceptionPtrCopy((void*) target, (void*) source);
            }
        }
        
        [SpecialName]
        public static unsafe void Destroy(exception_ptr* target)
        {
            Module1.__ExceptionPtrDestroy((void*) target);
        }
    }
}
