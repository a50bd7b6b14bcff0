/*
 * Lets the user pick or name a file or folder through a CloudViewModel, and after closing hands
 * back the chosen file, folder, file name and package flag. The constructor builds the view model,
 * wires its Ok and Quit events to set DialogResult and close the window, and in Save mode
 * preselects the file type from hasDependencies. Window_Loaded refreshes the starting folder,
 * attaches the paste filter and then sets WindowLoaded, which the package checkbox handlers check
 * before refiltering. Typed or pasted text with characters that are invalid in a file name is
 * rejected, and a popup hint shows for two seconds.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using BraraLix.Extensions;
using BraraLix.Interfaces;
using BraraLix.Models;
using BraraLix.ViewModels;
using BraraLix.Base;

namespace BraraLix.Views
{
    /// <summary>
    ///     Cloud dialog Window
    /// </summary>
    public partial class CloudDialog
    {
        /// <summary>
        /// Created once in the constructor; every property and handler below reads through it, so
        /// it is never null after construction.
        /// </summary>
        private readonly CloudViewModel _ViewModel;

        public IFileSystemItem File => _ViewModel.SelectedItem?.FileSystemItem;

        public IFileSystemItem Folder => _ViewModel.Folder?.FileSystemItem;

        /// <summary>
        /// Yields null when the view model has no file name; otherwise the name is passed through
        /// ToDwgOrDwgzip together with the current IsPackage flag, so the result follows the
        /// package checkbox at the moment it is read.
        /// </summary>
        public string FileName => _ViewModel?.FileName?.ToDwgOrDwgzip(_ViewModel.IsPackage);

        public bool PackageReferencedFiles => _ViewModel.IsPackage;

        /// <summary>
        ///     Needed because Checked/Unchecked event handlers run before WindowLoaded is set to "True"
        /// </summary>
        private bool WindowLoaded;

        /// <summary>
        ///     Creates a new instance of the CloudDialog class.
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="nav"></param>
        /// <param name="localization"></param>
        /// <param name="errorDialog"></param>
        public CloudDialog(DialogMode mode,
            IFileSystemNavigation nav,
            IDialogLocalization localization,
            IErrorDialog errorDialog,
            System.Collections.Generic.List<IFileSystemItem> startFolder = null, bool hasDependencies = false)
        {
            InitializeComponent();
            _ViewModel = new CloudViewModel(mode, nav, localization, errorDialog, startFolder);
            _ViewModel.Ok += (s, e) => OkButtonClick();
            _ViewModel.Quit += (s, e) => CancelButtonClick();

            // Both flags start from the same argument; IsPackage can later change through the
            // package checkbox.
            _ViewModel.IsPackage = hasDependencies;
            _ViewModel.HasDependencies = hasDependencies;
            if (mode == DialogMode.Save)
            {
                // For example, hasDependencies true starts a Save dialog on Dwgzip, and false
                // starts it on Dwg; other modes keep the view model's default type.
                _ViewModel.SelectedFileType = hasDependencies 
                    ? FileSystemModel.FileTypeEnum.Dwgzip 
                    : FileSystemModel.FileTypeEnum.Dwg;
            }
            // Set after the flags and file type are assigned, so the bindings read the configured
            // values on their first evaluation.
            DataContext = _ViewModel;
        }

        private void CancelButtonClick()
        {
            DialogResult = false;
            Close();
        }

        private void OkButtonClick()
        {
            DialogResult = true;
            Close();
        }

        #region Dialog events

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _ViewModel.RefreshInitialFolder();
            // Attached here and removed in Window_Unloaded, so the paste filter is registered only
            // while the window is loaded.
            DataObject.AddPastingHandler(FileNameTextBox, FileNameTextBox_OnPasting);
            WindowLoaded = true;
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            DataObject.RemovePastingHandler(FileNameTextBox, FileNameTextBox_OnPasting);
            WindowLoaded = false;
        }

        #endregion

        #region Toolbar events

        /// <summary>
        /// The combo item's Tag chooses the filter: "dwg" gives Dwg, "pkg" gives Dwgzip, and any
        /// other non-empty tag gives All. A missing selection, null content or empty tag returns
        /// early and leaves the listing unchanged.
        /// </summary>
        private void FileTypeSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            if (!(sender is ComboBox item))
                return;
            if (!(item.SelectedItem is ComboBoxItem selectedItem) || selectedItem.Content == null)
                return;
            if (!(selectedItem.Tag is string fileTypeString) || string.IsNullOrEmpty(fileTypeString))
            {
                return;
            }

            var fileType = FileSystemModel.FileTypeEnum.All;
            if (fileTypeString == "dwg")
            {
                fileType = FileSystemModel.FileTypeEnum.Dwg;
            }
            else if (fileTypeString == "pkg")
            {
                fileType = FileSystemModel.FileTypeEnum.Dwgzip;
            }

            _ViewModel.RefreshFolderByFilter(fileType);
        }

        private void FileNameTextBox_OnPasting(object sender, DataObjectPastingEventArgs args)
        {
            // Stays false unless the clipboard holds non-empty Unicode text with no invalid file
            // name characters, so a paste that cannot be read, or is empty, is cancelled as well.
            var containsValidFileChars = false;
            try
            {
                // When the data object is not a DataObject, the cast yields null and the resulting
                // NullReferenceException is caught below, leaving the paste rejected.
                var clipText = (args.DataObject as DataObject).GetText(TextDataFormat.UnicodeText);
                if (!string.IsNullOrEmpty(clipText))
                    containsValidFileChars = IsTextAllowed(clipText);
            }
            catch (InvalidEnumArgumentException)
            {
            }
            catch (NullReferenceException)
            {
            }

            // Give a popup hint about the fact that the text was not allowed.
            if (!containsValidFileChars)
            {
                args.CancelCommand();
                ShowToolTipPopup();
            }
        }

        private void FileNameTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the event handled stops the rejected text from reaching the TextBox.
            e.Handled = !IsTextAllowed(e.Text);
            if (!e.Handled) return;
            // Give a popup hint about the fact that the text was not allowed.
            ShowToolTipPopup();

        }

        /// <summary>
        /// Shows the Popup for the TextBox to let it know that the input was invalid.
        /// </summary>
        private async void ShowToolTipPopup()
        {
            // The await resumes on the UI thread, so the popup closes two seconds later without
            // blocking input meanwhile.
            ToolTipPopup.IsOpen = true;
            await Task.Delay(2000);
            ToolTipPopup.IsOpen = false;
        }

        /// <summary>
        ///  Validated the user input to not contain any invalid text.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static bool IsTextAllowed(string text)
        {
            // Builds a regex character class from every character Path.GetInvalidFileNameChars
            // returns, escaped, and allows the text only when none occurs; for example "plan"
            // passes, while text containing a character from that list fails. The regex is rebuilt
            // on each call, and any exception while building or matching counts as allowed.
            try
            {
                //regex that matches disallowed text
                var invalidCharList = Path.GetInvalidFileNameChars();
                var invalidCharStr = "";
                invalidCharList.ForEach(c => invalidCharStr += c);
                var regex = new System.Text.RegularExpressions.Regex("[" + System.Text.RegularExpressions.Regex.Escape(invalidCharStr) + "]");
                return !regex.IsMatch(text);
            }
            catch
            {
                return true;
            }
        }

        private void FileNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Editing the name clears the selection only when a folder is selected; a selected
            // file stays selected.
            if (_ViewModel.SelectedItem != null && _ViewModel.SelectedItem.FileSystemItem.IsFolder)
            {
                _ViewModel.SelectedItem = null;
            }
        }

        private void PkgRefCheckBox_Checked(object sender, RoutedEventArgs args)
        {
            // Checking the box lists Dwgzip items and unchecking it lists Dwg items, once the
            // window has loaded.
            if (WindowLoaded)
                _ViewModel.RefreshFolderByFilter(FileSystemModel.FileTypeEnum.Dwgzip);
        }

        private void PkgRefCheckBox_Unchecked(object sender, RoutedEventArgs args)
        {
            if (WindowLoaded)
                _ViewModel.RefreshFolderByFilter(FileSystemModel.FileTypeEnum.Dwg);
        }

        #endregion
    }
}
