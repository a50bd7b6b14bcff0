using System.Collections.Generic;

namespace BraraLix.Interfaces
{
    /// <summary>
    /// This interface exposes the dialog shipped that allows you to select a document
    /// on the Autodesk Cloud (integrated with Fusion Team and Flow), device or network file shares.
    /// </summary>
    public interface ICloudFilesDialog
    {
        /// <summary>
        /// Method to show the Open Dialog.
        /// </summary>
        /// <param name="nav">An implementation of IFileSystemNavigation to query data sources.</param>
        /// <param name="localization">Language supplied in the users locale. It is up to the user of this interface to provide the strings of the user's locale.</param>
        /// <param name="errorDialog">when an unpected error/exception occurs while interfacing with the IFileSystemNavigation this dialog is shown to allow user to retry.</param>
        /// <param name="startFolderBreadCrumbs">Optional starting path, the first element should be root '/'.</param>
        /// <returns>The user's choice. A OpenResult object is returned so if the user canceled the dialog a UserCanceledException is thrown.</returns>
        /// <exception cref="UserCanceledException">if the user clicks the cancel button.</exception>
        OpenResult ShowOpenDialog(
            IFileSystemNavigation nav, 
            IDialogLocalization localization, 
            IErrorDialog errorDialog, 
            List<IFileSystemItem> startFolderBreadCrumbs = null);

        /// <summary>
        /// Method to show the Save Dialog.
        /// </summary>
        /// <param name="nav">An implementation of IFileSystemNavigation to query data sources.</param>
        /// <param name="localization">Language supplied in the users locale. It is up to the user of this interface to provide the strings of the user's locale.</param>
        /// <param name="errorDialog">when an unpected error/exception occurs while interfacing with the IFileSystemNavigation this dialog is shown to allow user to retry.</param>
        /// <param name="startPathBreadCrumbs">Optional starting path, the first element should be root '/'.</param>
        /// <param name="bHasDependencies">Informs that the current document has dependencies.</param>
        /// <returns>The user's choice. A SaveResult object is returned so if the user canceled the dialog a UserCanceledException is thrown.</returns>
        /// <exception cref="UserCanceledException">if the user clicks the cancel button.</exception>
        SaveResult ShowSaveDialog(
            IFileSystemNavigation nav, 
            IDialogLocalization localization, 
            IErrorDialog errorDialog, 
            List<IFileSystemItem> startPathBreadCrumbs = null,
            bool bHasDependencies = false);        //identifies whether there are any dependencies or not
    }
}
