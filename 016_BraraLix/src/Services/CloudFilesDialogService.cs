using System;
using System.Collections.Generic;
using System.Windows;
using BraraLix.Interfaces;
using BraraLix.Models;
using BraraLix.Views;

namespace BraraLix.Services
{
    /// <summary>
    /// Generalized service that displays the cloud enabled file dialog
    /// based on the mode parameter.
    /// </summary>
    public class CloudFilesDialogService : ICloudFilesDialog
    {
        public event EventHandler<Window> WillShowDialogEvent;

        /// <summary>
        /// Shows the open file dialog.
        /// </summary>
        /// <returns></returns>
        public OpenResult ShowOpenDialog(
            IFileSystemNavigation nav,
            IDialogLocalization localization,
            IErrorDialog errorDialog,
            List<IFileSystemItem> startFolder = null)
        {
            return ShowFileDialog<OpenResult>(DialogMode.Open,
                dlg => new OpenResult(dlg.File),
                nav, localization, errorDialog, startFolder, false);
        }

        /// <summary>
        /// Shows the save file dialog.
        /// </summary>
        public SaveResult ShowSaveDialog(
            IFileSystemNavigation nav,
            IDialogLocalization localization,
            IErrorDialog errorDialog,
            List<IFileSystemItem> startFolder = null,
            bool bHasDependencies = false)
        {
            return ShowFileDialog<SaveResult>(DialogMode.Save,
                dlg => new SaveResult(dlg.Folder, dlg.FileName, dlg.PackageReferencedFiles, dlg.File),
                nav, localization, errorDialog, startFolder, bHasDependencies);
        }

        /// <summary>
        /// Returns null if they press the cancel button or click the X.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="mode">The mode for this file dialog.</param>
        /// <param name="onSuccess">A function to run if the user presses OK.</param>
        /// <param name="nav">An implementation to interface with an alternate
        /// file system or a simulated one for testing.</param>
        /// <param name="localization">An implementation to get localized string.</param>
        /// <param name="errorDialog">An implementation to get user feedback for exceptions.</param>
        /// <param name="startFolder">Optional start folder path as IFileSystemItem</param>
        /// <returns></returns>
        private TResult ShowFileDialog<TResult>(
            DialogMode mode,
            Func<CloudDialog, TResult> onSuccess,
            IFileSystemNavigation nav,
            IDialogLocalization localization,
            IErrorDialog errorDialog,
            List<IFileSystemItem> startFolder,
            bool bHasDependencies)
            where TResult : class
        {
            // The dialog is created before the try, so a constructor failure has nothing to close.
            var dlg = new CloudDialog(mode, nav, localization, errorDialog, startFolder, bHasDependencies);
            try
            {
                // Lets the caller set up the window, for example its owner, before it is shown
                // modally.
                WillShowDialogEvent?.Invoke(this, dlg);

                // ShowDialog returns a nullable bool; only true counts as OK. False and null give
                // a null result.
                if (ShowWindow(dlg) == true)
                {
                    return onSuccess(dlg);
                }
            }
            catch
            {
                // Closes the window on any exception and rethrows the original.
                dlg.Close();
                throw;
            }

            return null;
        }

        /// <summary>
        /// Wrapper to display the dialog window.
        /// </summary>
        /// <param name="dlg"></param>
        /// <returns></returns>
        public virtual bool? ShowWindow(CloudDialog dlg)
        {
            return dlg.ShowDialog();
        }
    }
}
