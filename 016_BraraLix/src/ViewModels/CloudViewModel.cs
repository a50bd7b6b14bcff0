/*
 * Drives the cloud open and save dialog. It lists a folder through IFileSystemNavigation, turns
 * the results into FileSystemModel rows, placing folders first and then the files that pass the
 * type filter, and rebuilds the breadcrumb by walking Parent links. The constructor turns the
 * optional start breadcrumbs into a parent chain and sets the labels for the mode.
 * RefreshInitialFolder must then be called to load the first listing. Double-clicks and the OK
 * command share ExecuteOkCmd, which either opens a selected folder or checks the typed name
 * against the listing before raising Ok.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BraraLix.Base;
using BraraLix.Extensions;
using BraraLix.Interfaces;
using BraraLix.Models;

namespace BraraLix.ViewModels
{
    /// <summary>
    /// View model for the cloud files dialog.
    /// </summary>
    class CloudViewModel : ObservableObject
    {
        // The mode dictates features available and labels
        private readonly DialogMode _Mode;
        private readonly IFileSystemNavigation _FileSystemNav;
        private readonly IDialogLocalization _Localization;
        private readonly IErrorDialog _ErrorDialog;
        /// <summary>
        /// This flag is static, so all instances share it, and it stays true after the first
        /// construction.
        /// </summary>
        private static bool _doOnce;

        // this results in 20 second time out for any operation flow
        private int _MsTimeout = 20000;

        /// <summary>
        /// Folder may be null when no start folder was given; listing then passes a null item to
        /// the navigation.
        /// </summary>
        public FileSystemModel Folder { get; private set; }

        /// <summary>
        /// The list is expected root first: the first folder gets the root label, and each later
        /// folder takes the previous one as its parent.
        /// </summary>
        public List<IFileSystemItem> StartFolderBreadCrumbs { get; private set; }
        
        // Represents the contents of the current folder only.
        public ObservableCollection<FileSystemModel> FolderItems { get; }

        /// <summary>
        /// Routes double-clicks from the view to MouseDoubleClick.
        /// </summary>
        public ItemInputHandler FileInput { get; }

        public Command ChangeFolderCmd { get; }

        private ObservableCollection<FileSystemModel> _PathList;

        /// <summary>
        /// Breadcrumb entries ordered from the root down to the current folder; ChangeFolder
        /// rebuilds it on every navigation.
        /// </summary>
        public ObservableCollection<FileSystemModel> PathList
        {
            get { return _PathList; }
            set { SetProperty(ref _PathList, value); }
        }

        private string _FileName;

        public string FileName
        {
            get { return _FileName; }
            set
            {
                SetProperty(ref _FileName, value);
            }
        }

        private string _FileFormat;

        public string FileFormat
        {
            get { return _FileFormat; }
            set { SetProperty(ref _FileFormat, value); }
        }

        private FileSystemModel _SelectedItem;
        /// <summary>
        /// Picking a file copies its name into FileName so the name box follows the selection,
        /// while picking a folder or clearing the selection leaves FileName as it was.
        /// </summary>
        public FileSystemModel SelectedItem
        {
            get { return _SelectedItem; }
            set
            {
                SetProperty(ref _SelectedItem, value);
                if (_SelectedItem != null && _SelectedItem.Type != FileSystemModel.FolderEnum.Folder)
                {
                    FileName = _SelectedItem.Name;
                }
                // We need this to re-evaluate the command state
                // for the OkCmd when the selection changes.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// The extension implied by the package choice, used by the save-mode fallback lookup in
        /// FindFileSystemModelByFileName.
        /// </summary>
        private string _CurrentExtension
        {
            get { return IsPackage ? ".dwgzip" : (".dwg"); }
        }

        private bool _IsPackage;
        public bool IsPackage
        {
            get { return _IsPackage; }
            set { SetProperty(ref _IsPackage, value); }
        }

        private bool _HasDependencies;
        public bool HasDependencies
        {
            get { return _HasDependencies; }
            set { SetProperty(ref _HasDependencies, value); }
        }


        private string _PathListTest;
        public string PathListTest
        {
            get { return _PathListTest; }
            set { SetProperty(ref _PathListTest, value); }
        }

        private bool _IsBusy;
        public bool IsBusy
        {
            get { return _IsBusy; }
            set { SetProperty(ref _IsBusy, value); }
        }

        /// <summary>
        /// These label getters query IDialogLocalization on every read and raise no change
        /// notification.
        /// </summary>
        public string NameColumnHeader
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.NameColumnHeader); }
        }

        public string TimeColumnHeader
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.TimeColumnHeader); }
        }

        public string SizeColumnHeader
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.SizeColumnHeader); }
        }

        public string SelectedFileName
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.SelectedFileName); }
        }

        public string FilesOfTypeLabel
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.FilesOfTypeLabel); }
        }

        public string PackageReferencedFilesWithDrawing
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.PackageReferencedFilesWithDrawing); }
        }

        public string SizeTextSuffix
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.SizeTextSuffix); }
        }

        public string CancelText
        {
            get { return _Localization.GetString(DialogLocalizationStringNames.CancelText); }
        }

        public ImageSource WindowIcon
        {
            get { return _Localization.GetDialogIcon(); }
        }

		private string _ForbiddenCharactersText;
		public string ForbiddenCharactersText
		{
			get { return _ForbiddenCharactersText; }
			set { SetProperty(ref _ForbiddenCharactersText, value); }
		}

		private string _OkText;
        public string OkText
        {
            get { return _OkText; }
            set { SetProperty(ref _OkText, value); }
        }

        private string _SourceLable;
        public string SourceLable
        {
            get { return _SourceLable; }
            set { SetProperty(ref _SourceLable, value); }
        }

        private string _Title;
        public string Title
        {
            get { return _Title; }
            set { SetProperty(ref _Title, value); }
        }

        private bool _ShowPackageReference;

        public bool ShowPackageReference
        {
            get { return _ShowPackageReference; }
            set { SetProperty(ref _ShowPackageReference, value); }
        }

        private bool _ShowFilesOfType;
        public bool ShowFilesOfType
        {
            get { return _ShowFilesOfType; }
            set { SetProperty(ref _ShowFilesOfType, value); }
        }

        /// <summary>
        /// Every row built during a listing is filtered with this value, so a change only shows
        /// after the folder is listed again.
        /// </summary>
        private FileSystemModel.FileTypeEnum _SelectedFileType = FileSystemModel.FileTypeEnum.All;
        public FileSystemModel.FileTypeEnum SelectedFileType
        {
            get { return _SelectedFileType; }
            set { SetProperty(ref _SelectedFileType, value); }
        }

        public Command OkCmd { get; }

        public Command QuitCmd { get; }

        public Command BackCmd { get; }

        /// <summary>
        /// Ok is raised only after ExecuteOkCmd's checks pass, and Quit is raised by QuitCmd,
        /// including after a failed or cancelled listing.
        /// </summary>
        public event EventHandler Ok;
        public event EventHandler Quit;

        public CloudViewModel(DialogMode mode,
            IFileSystemNavigation fileSystemNav,
            IDialogLocalization localization,
            IErrorDialog errorDialog,
            List<IFileSystemItem> startFolder)
        {
            PathList = new ObservableCollection<FileSystemModel>();
            FolderItems = new ObservableCollection<FileSystemModel>();
            _Mode = mode;
            _FileSystemNav = fileSystemNav;
            _Localization = localization;
            _ErrorDialog = errorDialog;
            StartFolderBreadCrumbs = startFolder;

            // For example, [root, A, B, plan.dwg] gives Folder = B, whose parent is A, whose
            // parent is root; root is renamed with the RootFolder string, and FileName becomes
            // "plan.dwg".
            if (StartFolderBreadCrumbs != null && StartFolderBreadCrumbs.Count > 0)
            {
                FileSystemModel parent = null;
                foreach (var item in StartFolderBreadCrumbs)
                {
                    if (item.IsFolder == true)
                    {
                        // The mode switch below has not run yet, so these rows are built with the
                        // field's initial All filter.
                        var folder = new FileSystemModel(SelectedFileType, item, parent);
                        if (parent == null)
                        {
                            folder.Name = _Localization.GetString(DialogLocalizationStringNames.RootFolder);
                        }
                        parent = folder;
                        Folder = folder;
                    }
                    else
                    {
                        FileName = item.Name;
                    }
                }
            }

            // A parameter that is not a FileSystemModel becomes null, which lists with a null
            // item.
            ChangeFolderCmd = new Command((p) => ChangeFolder(p as FileSystemModel));
            QuitCmd = new Command(() => Quit?.Invoke(this, EventArgs.Empty));
            OkCmd = new Command(ExecuteOkCmd);
            BackCmd = new Command(ExecuteBackCmd);

            FileInput = new ItemInputHandler()
            {
                MouseDoubleClick = MouseDoubleClick,
            };

            switch (_Mode)
            {
                case DialogMode.Open:
                    SourceLable = _Localization.GetString(DialogLocalizationStringNames.CurrentFolderSourceLabel);
                    Title = _Localization.GetString(DialogLocalizationStringNames.DlgOpenTitle);
                    OkText = _Localization.GetString(DialogLocalizationStringNames.DlgOpenOkText);
                    ShowPackageReference = false;
                    ShowFilesOfType = true;
                    SelectedFileType = FileSystemModel.FileTypeEnum.All;
                    break;
                case DialogMode.Save:
                    SourceLable = _Localization.GetString(DialogLocalizationStringNames.CurrentFolderDestinationLabel);
                    Title = _Localization.GetString(DialogLocalizationStringNames.DlgSaveTitle);
                    OkText = _Localization.GetString(DialogLocalizationStringNames.DlgSaveOkText);
                    ShowPackageReference = true;
                    ShowFilesOfType = false;
                    // IsPackage still holds its default false at this point, so Save mode starts
                    // with the Dwg filter.
                    if (IsPackage)
                        SelectedFileType = FileSystemModel.FileTypeEnum.Dwgzip;
                    else
                        SelectedFileType = FileSystemModel.FileTypeEnum.Dwg;
                    break;
            }
			ForbiddenCharactersText = _Localization.GetString(DialogLocalizationStringNames.ForbiddenCharactersText);

            if (_doOnce)
                return;

            _doOnce = true;
        }

        /// <summary>
        /// The constructor only builds the breadcrumb models, so this performs the first actual
        /// listing of the chosen Folder.
        /// </summary>
        internal async Task RefreshInitialFolder()
        {
            await ChangeFolder(Folder);
        }

        /// <summary>
        /// Refreshes current fodler view with filtered file types
        /// </summary>
        /// <param name="fileType"></param>
        internal async Task RefreshFolderByFilter(FileSystemModel.FileTypeEnum fileType)
        {
            // Applies filter on currenct file system model/view.
            SelectedFileType = fileType;
            // The same folder is listed again because IsVisible is fixed when each row is built,
            // so the existing rows cannot be refiltered.
            await ChangeFolder(Folder);
        }

        private void ExecuteBackCmd()
        {
            // Back does nothing at the root, where Parent is null, or when no folder is set.
            if (Folder?.Parent != null)
            {
                ChangeFolder(Folder.Parent);
            }
        }

        /// <summary>
        /// obj is the name typed by the user, or the item name passed from a double-click.
        /// </summary>
        private void ExecuteOkCmd(object obj)
        {
            // If the user has selected a folder and the OK
            // button was pressed, then navigate there.
            if (SelectedItem != null &&
                SelectedItem.Type == FileSystemModel.FolderEnum.Folder)
            {
                ChangeFolder(SelectedItem);
                return;
            }

            // A parameter that is not a string becomes null and is then swallowed by the
            // empty-name check.
            var newFileName = obj as string;

            // Swallow button clicks if we don't have a file name.
            if (string.IsNullOrEmpty(newFileName?.Trim()))
            {
                return;
            }

            // A typed name that matches nothing clears the selection, and one that matches
            // replaces a file selection with the matched row.
            var newFileSystemModel = FindFileSystemModelByFileName(newFileName);
            if (newFileSystemModel == null)
            {
                // This happens when the user clicked Ok without selecting anything.
                // In this case we'll create a new file.
                SelectedItem = null;
            }

            // If the SelectedItem is null, but we're still here, we need
            // to make sure we've found a file system item that matches the name typed in.
            if ((SelectedItem == null || !SelectedItem.FileSystemItem.IsFolder) &&
                newFileSystemModel != null)
            {
                // This should there match.
                SelectedItem = newFileSystemModel;
            }

            // Let the user know if the file doesn't exist.
            var selectedFileSystemModel = FindFileSystemModelByFileName(newFileName);

            // Open requires an existing match and warns otherwise. Save with a match asks to
            // overwrite, and Save without a match goes straight on to create a new file.
            if (_Mode == DialogMode.Open)
            {
                if (selectedFileSystemModel == null)
                {
                    MessageBox.Show(
                        $"{newFileName}\n{_Localization.GetString(DialogLocalizationStringNames.UserMustSelectExistingFile)}",
                        $"{_Localization.GetString(DialogLocalizationStringNames.FileNameNotFound)}",
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    return;
                }
            }
            else if (_Mode == DialogMode.Save &&
                selectedFileSystemModel != null)
            {
                var messageBoxResult = MessageBox.Show(
                    $"{selectedFileSystemModel.Name} {_Localization.GetString(DialogLocalizationStringNames.HasChangesStateSave)}",
                    $"{_Localization.GetString(DialogLocalizationStringNames.FileAlreadyExists)}",
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Warning);

                // The user doesn't want to overwrite. Stay put and let them
                // try another action.
                if (messageBoxResult != MessageBoxResult.Yes)
                    return;
            }

            // Reached only when every check above allowed the action.
            Ok?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns null if the file name is not found in the current
        /// folder view.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private FileSystemModel FindFileSystemModelByFileName(string fileName)
        {
            // With IsPackage false, "plan" becomes "plan.dwg", "plan.txt" becomes "plan.txt.dwg",
            // and "plan.DWG" is kept as is. With IsPackage true, "plan.dwg" becomes "plan.dwgzip".
            fileName = fileName.ToDwgOrDwgzip(IsPackage);

            string fileNameNoExt = Path.GetFileNameWithoutExtension(fileName);

            FileSystemModel newFileSystemModel = null;

            if (_Mode == DialogMode.Open)
            {
                // The true argument makes the comparison ignore case.
                newFileSystemModel = FolderItems.FirstOrDefault(
                    f => string.Compare(f.Name, fileName, true) == 0);
            }
            else
            {
                // First check if the file name typed in was an exact
                // match to one we've got.
                newFileSystemModel = FolderItems.FirstOrDefault(
                   f => string.Compare(f.Name, fileName, true) == 0);

                // If we didn't find an exact match, then check for a match
                // where the extension could be a subset of the filename.
                if (newFileSystemModel == null)
                {
                    // For example, with IsPackage false, typing "plan.dwgzip" keeps that name,
                    // which misses the exact pass, but "plan" plus ".dwg" then matches an existing
                    // "plan.dwg".
                    newFileSystemModel = FolderItems.FirstOrDefault(
                   f => string.Compare(f.Name, fileNameNoExt + _CurrentExtension, true) == 0);
                }
            }

            return newFileSystemModel;
        }

        private void MouseDoubleClick(object o)
        {
            // We want to ignore this event for non-file system items.
            if (o is FileSystemModel item)
            {
                // Folders are opened, and files take the same path as pressing OK with the item's
                // name.
                if (item.Type == FileSystemModel.FolderEnum.Folder)
                {
                    ChangeFolder(item);
                }
                else
                {
                    ExecuteOkCmd(item.Name);
                }
            }
        }

        /// <summary>
        /// Folder is set before listing, so the breadcrumb is built from the new target; the
        /// selection is cleared at the end, which leaves FileName untouched.
        /// </summary>
        private async Task ChangeFolder(FileSystemModel item)
        {
            Folder = item;
            await UpdateItems(item);

            // Update Path bar
            PathList.Clear();
            var pathItems = new List<FileSystemModel>();
            for (var i = Folder; i != null; i = i.Parent)
            {
                pathItems.Add(i);
            }

            // The walk collects rows from the current folder up to the root, for example [B, A,
            // root], and reversing gives root first: [root, A, B].
            pathItems.Reverse(0, pathItems.Count);
            PathList.AddRange(pathItems);
            SelectedItem = null;
        }

        private async Task UpdateItems(FileSystemModel item)
        {
            List<IFileSystemItem> folder = null;

            // The loop repeats until a listing arrives, the error dialog declines a retry, or the
            // user cancels.
            while (true)
            {
                try
                {
                    folder = await ListFolderAsync(item == null ? null : item.FileSystemItem);
                    if (folder == null)
                    {
                        // A null result is treated as a navigation failure so that it goes through
                        // the same error dialog.
                        throw new FileSystemNavigationException("No ListFolderAsync results.");
                    }
                    break;
                }
                catch (FileSystemNavigationException fsex)
                {
                    // Any answer other than retry ends the dialog.
                    if (_ErrorDialog.ShowErrorDialog(fsex) != ErrorDialogResult.HaveErrorDialogRetry)
                    {
                        // The dialog has already reset the state before this happens
                        // so we're going to call QuitCmd rather than Quit.
                        QuitCmd.Execute(null);
                        return;
                    }
                }
                catch (UserCanceledException)
                {
                    QuitCmd.Execute(null);
                    return;
                }
            }

            // The rows are cleared only after a successful listing, so an early return leaves the
            // previous rows in place.
            FolderItems.Clear();

            // Sort by folders first
            FolderItems.AddRange(
                   folder
                       .Where(x => x.IsFolder == true)
                       .Select(f => new FileSystemModel(SelectedFileType, f, item))
                       .OrderBy(f => f.Name));


            // Only files are filtered by IsVisible. Both groups are sorted by Name with the
            // default string comparer.
            FolderItems.AddRange(folder
               .Where(x => x.IsFolder == false)
               .Select(f => new FileSystemModel(SelectedFileType, f, item))
               .Where(f=>f.IsVisible)
               .OrderBy(f => f.Name));
        }

        /// <summary>
        /// Wraps the navigation call in the time limit and turns timeouts and cancellations into
        /// FileSystemNavigationException, so UpdateItems offers them to the retry dialog.
        /// </summary>
        async Task<List<IFileSystemItem>> ListFolderAsync(IFileSystemItem item)
        {
            try
            {
                IsBusy = true;
                return await _FileSystemNav.ListFolderAsync(item).TimeoutAfter(_MsTimeout);
            }
            catch (TimeoutException tex)
            {
                throw new FileSystemNavigationException(tex.Message, tex);
            }
            catch (TaskCanceledException tex)
            {
                throw new FileSystemNavigationException(tex.Message, tex);
            }
            finally
            {
                // The finally block clears IsBusy on success and on failure alike, so each retry
                // turns the busy state on and off once.
                IsBusy = false;
            }
        }
    }
}
