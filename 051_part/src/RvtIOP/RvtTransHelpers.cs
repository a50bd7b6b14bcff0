using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RvtIOP
{
    /// <summary>
    /// Native helpers of the translator in the native half of this module (absent here: they cannot
    /// run).
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct RvtTransHelpers
    {
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void SetBrokerLocale(int locale);
    }
}
