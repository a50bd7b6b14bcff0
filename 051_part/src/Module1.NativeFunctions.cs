using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Converts the native list of excluded categories to the broker's model; it lives in the
    /// native half of this module, which is absent here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern RceBrokerUtils.ExcludedCategories ma(std.bf* p0);
}
