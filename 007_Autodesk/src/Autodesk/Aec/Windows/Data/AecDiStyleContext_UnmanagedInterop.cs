/*
 * Each method takes a pointer to the native style context and returns whatever the native side
 * gives back: the effective styles as an IEnumerable, the selection as an ICollection, a yes/no on
 * adding objects, and command objects for importing, adding and applying.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The native style context's queries and commands (effective styles, selection, the import, add and
    /// apply commands). The native half is absent: these cannot run here.
    /// </summary>
    internal static unsafe class AecDiStyleContext_UnmanagedInterop
    {
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern IEnumerable GetEffectiveStyles(AecDiStyleContext* pContext);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern ICollection GetSelection(AecDiStyleContext* pContext);

        /// <summary>
        /// U1 marshals the return value as a single byte, zero for false and nonzero for true,
        /// instead of the default four-byte Win32 BOOL.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern bool AllowAddingObject(AecDiStyleContext* pContext);

        /// <summary>
        /// The three command getters share one signature and differ only in which command the
        /// native side hands back.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern IStyleCommand GetImportingCommand(AecDiStyleContext* pContext);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern IStyleCommand GetAddingCommand(AecDiStyleContext* pContext);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern IStyleCommand GetApplyingCommand(AecDiStyleContext* pContext);
    }
}
