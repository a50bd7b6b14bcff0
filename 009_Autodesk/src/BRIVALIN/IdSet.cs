/*
 * Eight-byte sequential struct marked as a native C++ type. __ctor copies a source set into a
 * non-null target through Module1.CopyIdSet, and __dtor destroys a set through
 * Module1.DestroyIdSet.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BRIVALIN
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IdSet
    {
        private long m_data;
        public unsafe static void __ctor(IdSet* target, IdSet* source)
        {
            if (target != null)
            {
                Module1.CopyIdSet(target, source);
            }
        }
        public unsafe static void __dtor(IdSet* target)
        {
            Module1.DestroyIdSet(target);
        }
    }
}
