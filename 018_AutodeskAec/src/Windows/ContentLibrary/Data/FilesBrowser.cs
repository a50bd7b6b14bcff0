/*
 * Singleton that opens AutoCAD file dialogs for a content library setting, starting in the profile
 * directory that ContentLibraryManager resolves for the setting's class. Both methods accept only
 * ObjectClassSetting. They return null for any other setting, or when ShowModal does not return
 * true.
 */
using System.Collections.Generic;
using System.Text;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    internal class FilesBrowser : IFilesBrowser
    {
        static FilesBrowser()
        {
            TheBrowser = new FilesBrowser();
        }

        public static FilesBrowser TheBrowser { get; private set; }
        private FilesBrowser() { }

        #region IFilesBrowser Members

        public IEnumerable<string> SelectFiles(IContentLibrarySetting setting)
        {
            var objSetting = setting as ObjectClassSetting;
            if (objSetting != null)
            {
                string title = Autodesk.Aec.UI.Ribbon.StringResourceManager.GetString("OpenFileDlg_Title");
                // Resolving the directory goes through GetFiler, so opening a dialog can also
                // create absent settings files as a side effect.
                string profileDir = ContentLibraryManager.Manager.GetProfileDirectory(objSetting.ClassName);
                // The start path gets a trailing backslash, and the dwg;dwt filter with
                // AllowMultiple lets several drawings or templates be picked at once.
                var dlg = new Autodesk.AutoCAD.Windows.OpenFileDialog(
                    title,
                    profileDir + "\\",
                    "dwg;dwt",
                    title,
                    Autodesk.AutoCAD.Windows.OpenFileDialog.OpenFileDialogFlags.DoNotTransferRemoteFiles |
                    Autodesk.AutoCAD.Windows.OpenFileDialog.OpenFileDialogFlags.AllowMultiple);
                if (dlg.ShowModal() == true)
                {
                    return dlg.GetFilenames();
                }
            }

            return null;
        }

        public IEnumerable<string> SelectFolder(IContentLibrarySetting setting)
        {
            var objSetting = setting as ObjectClassSetting;
            if (objSetting != null)
            {
                string title = Autodesk.Aec.UI.Ribbon.StringResourceManager.GetString("OpenFolderDlg_Title");
                string profileDir = ContentLibraryManager.Manager.GetProfileDirectory(objSetting.ClassName);
                // With PickDirectory the dialog picks a folder, whose path still comes back
                // through GetFilenames as a sequence.
                var dlg = new Autodesk.AutoCAD.Windows.OpenFileDialog(
                    title,
                    profileDir + "\\",
                    "",
                    "",
                    Autodesk.AutoCAD.Windows.OpenFileDialog.OpenFileDialogFlags.PickDirectory);

                if(dlg.ShowModal() == true)
                {
                    return dlg.GetFilenames();
                }
            }

            return null;
        }

        #endregion
    }
}
