/*
 * Links managed content-library and style objects to their native counterparts.
 * ContentLibraryManagerHolder listens to a managed IContentLibraryManager and passes each change,
 * with its class name, to a native manager pointer through UnmanagedInterop. Utilites keeps static
 * native pointers for the style import palette and the style data manager. It registers or
 * unregisters them with the native style helper and frees the native blocks it removes. The
 * remaining types are small: event arguments, a style name/description pair, disposal for
 * StylePreviewWorker, and profile and folder helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// Carries the name of the style class whose content changed; the holder forwards that name to
    /// the native manager.
    /// </summary>
    public class ContentLibraryChangedEventArgs : EventArgs
    {
        private string mClassName;

        public ContentLibraryChangedEventArgs(string className)
        {
            this.mClassName = className;
        }

        public string ClassName
        {
            get
            {
                return this.mClassName;
            }
        }
    }

    /// <summary>
    /// Holds a subscription to the managed manager's ContentLibraryChanged event until Dispose or
    /// the finalizer removes it. It only stores the native pointer; none of its members free it.
    /// </summary>
    internal class ContentLibraryManagerHolder : IDisposable
    {
        unsafe AecMgdContentLibraryManager* m_pMgr;
        IContentLibraryManager m_refMgr;
        public unsafe ContentLibraryManagerHolder(AecMgdContentLibraryManager* pMgr, IContentLibraryManager refMgr)
        {
            this.m_pMgr = pMgr;
            this.m_refMgr = refMgr;
            
            IContentLibraryManager mgr = this.m_refMgr;
            if (mgr != null)
            {
                // The manager's event keeps a reference to this holder, so the holder is not
                // collected while the manager is alive and the handler is attached.
                mgr.ContentLibraryChanged += new ContentLibraryChangedEventHandler(this.ContentLibraryChanged);
            }
            GC.KeepAlive(this);
        }

        ~ContentLibraryManagerHolder()
        {
            Unsubscribe();
        }

        private void Unsubscribe()
        {
            IContentLibraryManager mgr = this.m_refMgr;
            if (mgr != null)
            {
                // A new delegate for the same target and method compares equal to the one added,
                // so this removes the earlier subscription.
                mgr.ContentLibraryChanged -= new ContentLibraryChangedEventHandler(this.ContentLibraryChanged);
            }
            GC.KeepAlive(this);
        }

        public IContentLibraryManager managerRef()
        {
            return this.m_refMgr;
        }
        
        /// <summary>
        /// Passes straight through to the managed manager, so a manager must have been given.
        /// </summary>
        public IEnumerable<string> GetContentFiles(string styleClassName)
        {
            IEnumerable<string> ret = this.m_refMgr.GetContentFiles(styleClassName);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Runs on the managed event. It skips null arguments and a null native pointer.
        /// </summary>
        private unsafe void ContentLibraryChanged(object sender, ContentLibraryChangedEventArgs e)
        {
            if (e != null && this.m_pMgr != null)
            {
                UnmanagedInterop.NotifyContentChanged(this.m_pMgr, e.ClassName);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unsubscribes whether or not disposing is set. Dispose() also suppresses finalization, so
        /// the finalizer does not unsubscribe again.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.Unsubscribe();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal partial class StylePreviewWorker : IStylePreviewWorker
    {
        /// <summary>
        /// Native worker; the finalizer and both Dispose paths hand it to ReleaseWorker.
        /// </summary>
        unsafe IAecStylePreviewWorker* m_pWorker;
       
        ~StylePreviewWorker()
        {
            this.Close();
        }

        private void Close()
        {
            this.ReleaseWorker();
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseWorker();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Plain name and description of a style; both are null in a default instance.
    /// </summary>
    public struct StyleInfo
    {
        private String name;
        private String description;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Description
        {
            get { return description; }
            set { description = value; }
        }
    }

    /// <summary>
    /// Static helpers. The two native pointers record what this class has registered with the
    /// native style helper, so a later call can replace or remove it.
    /// </summary>
    public class Utilites
    {
        unsafe static AecMgdStyleImportPalette* m_pStylesBrowserPalette;
        unsafe static AecMgdDiStyleLibraryManager* m_pStyleDataManager;

        static unsafe Utilites()
        {
            m_pStylesBrowserPalette = null;
            m_pStyleDataManager = null;
        }

        /// <summary>
        /// Hands the manager to AecMgdStyleHelper.Instance on the native side; nothing is stored in
        /// this class.
        /// </summary>
        public static unsafe void Register(IContentLibraryManager  manager)
        {
            UnmanagedInterop.RegisterStyleHelperIContentLibraryManager(AecMgdStyleHelper.Instance, manager);
        }

        /// <summary>
        /// Does nothing in the pure profile. Otherwise any earlier native palette wrapper has its
        /// browser handle cleared and is freed. A new 16-byte block is then allocated, built around
        /// the given palette and registered with the style helper. If building throws, the block is
        /// freed, the exception is rethrown and the static pointer is left null.
        /// </summary>
        public static unsafe void Register(IStyleImportPalette palette)
        {
            if (UnmanagedInterop.IsPure())
            {
                return;
            }
            if (null != m_pStylesBrowserPalette)
            {
                AecMgdStyleImportPalette* pTemp = m_pStylesBrowserPalette;
                if (null != pTemp)
                {
                    UnmanagedInterop.SetBrowserHandle(pTemp, null);
                    UnmanagedInterop.Operator_delete(pTemp, 16);
                }
                m_pStylesBrowserPalette = null;
            }

            // This size matches the size passed when the wrapper is freed, both here and in
            // UnRegister.
            AecMgdStyleImportPalette* pMgdPalette = (AecMgdStyleImportPalette*)UnmanagedInterop.Operator_new(16);
            try
            {
                m_pStylesBrowserPalette = (null != pMgdPalette) ? UnmanagedInterop.CreateStyleImportPalette(pMgdPalette, palette) : null;
            }
            catch
            {
                UnmanagedInterop.Operator_delete(pMgdPalette, 16);
                throw;
            }

            UnmanagedInterop.RegisterStyleImportPalette(UnmanagedInterop.GetIAecStyleHelper(), (IAecStyleImportPalette*)m_pStylesBrowserPalette);
        }

        public static unsafe void UnRegister(IContentLibraryManager manager)
        {
            UnmanagedInterop.UnRegisterStyleHelperIContentLibraryManager(AecMgdStyleHelper.Instance, manager);
        }

        /// <summary>
        /// Acts only if the stored data manager is the one the style helper currently holds and the
        /// native side agrees to unset it for this helper. In that case it is unregistered and
        /// released, its 32-byte block is freed, and the static pointer is cleared. Otherwise
        /// nothing changes.
        /// </summary>
        public static unsafe void UnRegister(IStyleLibraryManager helper)
        {
            if (m_pStyleDataManager != null && m_pStyleDataManager == UnmanagedInterop.GetMgdStyleDataManager(UnmanagedInterop.GetIAecStyleHelper()))
            {
                if (UnmanagedInterop.UnsetExpectedMgdStyleDataManager(m_pStyleDataManager, helper))
                {
                    UnmanagedInterop.UnRegisterMgdStyleDataManager(UnmanagedInterop.GetIAecStyleHelper(), null);
                    AecMgdDiStyleLibraryManager* pTemp = m_pStyleDataManager;
                    if (null != pTemp)
                    {
                        UnmanagedInterop.Release((IAecDiStyleLibraryManager*)pTemp);
                        UnmanagedInterop.Operator_delete(pTemp, 32);
                    }

                    m_pStyleDataManager = null;
                }
            }
        }

        /// <summary>
        /// Same pattern for the palette. The wrapper is unregistered only when it is the palette
        /// now registered and the native side accepts the given palette. Its browser handle is
        /// cleared before its block is freed.
        /// </summary>
        public static unsafe void UnRegister(IStyleImportPalette palette)
        {
            if (m_pStylesBrowserPalette != null && m_pStylesBrowserPalette == UnmanagedInterop.GetStyleImportPalette(UnmanagedInterop.GetIAecStyleHelper()))
            {
                if (UnmanagedInterop.UnsetExpectedStyleImportPalette(m_pStylesBrowserPalette, palette))
                {
                    UnmanagedInterop.RegisterStyleImportPalette(UnmanagedInterop.GetIAecStyleHelper(), null);
                    AecMgdStyleImportPalette* pTemp = m_pStylesBrowserPalette;
                    if (null != pTemp)
                    {
                        UnmanagedInterop.SetBrowserHandle(pTemp, null);
                        UnmanagedInterop.Operator_delete(pTemp, 16);
                    }

                    m_pStylesBrowserPalette = null;
                }
            }
        }

        /// <summary>
        /// Register(IStyleImportPalette) checks the same condition and does nothing when it is
        /// true.
        /// </summary>
        public static unsafe bool IsPureAcadProfile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return UnmanagedInterop.IsPure();
            }
        }

        /// <summary>
        /// True for the style classes of the building-systems objects (class names "Aecb...").
        /// </summary>
        public static bool IsMEPStyleClass(string className)
        {
            // Matches case-insensitively, so "AECBXyz" gives true; null gives false.
            return className != null && className.StartsWith("Aecb", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Profile folders that hold the content library settings, one for the architectural
        /// classes and one for the building-systems classes, below the user's application data.
        /// </summary>
        public static string ACAContentLibraryDirectory
        {
            // Built on each read from the ApplicationData folder, giving
            // <ApplicationData>\Aec\ContentLibrary\ACA. Path.Combine does not create the folder.
            get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Aec", "ContentLibrary", "ACA"); }
        }

        public static string MEPContentLibraryDirectory
        {
            // Same as above, with MEP as the last folder.
            get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Aec", "ContentLibrary", "MEP"); }
        }
    }
}
