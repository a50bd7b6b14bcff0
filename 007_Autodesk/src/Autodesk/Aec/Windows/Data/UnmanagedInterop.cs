/*
 * Bridges the managed style classes to native code. Two managed methods maintain the style
 * helper's list of content library manager holders without duplicates. The extern declarations
 * pass raw native pointers for the palette, style helper, style data manager, preview worker and
 * native memory. Callers supply pointers they obtained from these same calls, and the
 * bool-returning externs carry their result as a single byte.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// Calls from the managed classes into the module's native half (the style helper, the native
    /// wrappers of the palette and managers, operator new/delete). Declared the way the module's native
    /// functions are declared; the native half is absent, so these cannot run here. The two
    /// content-library registrations are managed: they keep a ContentLibraryManagerHolder in the
    /// managed style helper.
    /// </summary>
    internal static unsafe class UnmanagedInterop
    {
        /// <summary>
        /// A manager is given a holder unless it is null or already held. Identity is tested with
        /// == on the interface type, which compares references, so registering one manager twice
        /// leaves one holder.
        /// </summary>
        public static void RegisterStyleHelperIContentLibraryManager(AecMgdStyleHelper helper, IContentLibraryManager manager)
        {
            // A null manager is ignored rather than given a holder.
            if (manager == null) return;
            foreach (ContentLibraryManagerHolder holder in helper.Holders)
            {
                if (holder.managerRef() == manager) return;
            }
            helper.Holders.Add(new ContentLibraryManagerHolder(null, manager));
        }

        /// <summary>
        /// Every holder of the manager is removed and disposed. Walking from the end keeps the
        /// indices of unvisited holders valid after RemoveAt. A manager with no holder leaves the
        /// list unchanged.
        /// </summary>
        public static void UnRegisterStyleHelperIContentLibraryManager(AecMgdStyleHelper helper, IContentLibraryManager manager)
        {
            for (int i = helper.Holders.Count - 1; i >= 0; i--)
            {
                ContentLibraryManagerHolder holder = helper.Holders[i];
                if (holder.managerRef() == manager)
                {
                    // The holder leaves the list before it is disposed, so GetContentFiles cannot
                    // reach it afterwards through this list.
                    helper.Holders.RemoveAt(i);
                    holder.Dispose();
                }
            }
        }

        /// <summary>
        /// Tells the native wrapper of a content library manager that content for the named style
        /// class changed.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void NotifyContentChanged(AecMgdContentLibraryManager* pMgr, string className);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern bool IsPure();

        /// <summary>
        /// Passes the browser's handle to the native palette wrapper.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void SetBrowserHandle(AecMgdStyleImportPalette* pPalette, void* hBrowser);

        /// <summary>
        /// Native operator new returns size bytes of native storage. Memory from it goes back
        /// through Operator_delete with the same pointer and size.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void* Operator_new(ulong size);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void Operator_delete(void* p, ulong size);

        /// <summary>
        /// Takes wrapper storage at pThis and the managed palette, and returns the native wrapper
        /// pointer.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern AecMgdStyleImportPalette* CreateStyleImportPalette(AecMgdStyleImportPalette* pThis, IStyleImportPalette palette);

        /// <summary>
        /// Returns the native style helper that the register, get and unregister calls below take
        /// as pHelper.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern AecStyleHelper* GetIAecStyleHelper();

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void RegisterStyleImportPalette(AecStyleHelper* pHelper, IAecStyleImportPalette* pPalette);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern AecMgdStyleImportPalette* GetStyleImportPalette(AecStyleHelper* pHelper);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern bool UnsetExpectedStyleImportPalette(AecMgdStyleImportPalette* pPalette, IStyleImportPalette palette);

        /// <summary>
        /// Returns the native wrapper of the managed style library manager held by the helper.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern AecMgdDiStyleLibraryManager* GetMgdStyleDataManager(AecStyleHelper* pHelper);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern bool UnsetExpectedMgdStyleDataManager(AecMgdDiStyleLibraryManager* pMgr, IStyleLibraryManager manager);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void UnRegisterMgdStyleDataManager(AecStyleHelper* pHelper, IAecDiStyleLibraryManager* pMgr);

        /// <summary>
        /// Two Release overloads are chosen by pointer type: this one for a style library manager,
        /// the next for a preview worker.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void Release(IAecDiStyleLibraryManager* pMgr);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void Release(IAecStylePreviewWorker* pWorker);

        /// <summary>
        /// Returns a bitmap handle, or zero when there is none. StylePreviewWorker.GetPreview turns
        /// it into a Bitmap or null.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern IntPtr GetPreview(IAecStylePreviewWorker* pWorker);
    }

    /// <summary>
    /// The native style object's class queries. The native half is absent: these cannot run here.
    /// </summary>
    internal static unsafe class AecDiStyleBase_UnmanagedInterop
    {
        /// <summary>
        /// Returns the style's object type as an untyped native pointer.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void* GetObjectType(AecDiStyleBase* pStyle);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        internal static extern void* GetStyleType(AecDiStyleBase* pStyle);
    }
}
