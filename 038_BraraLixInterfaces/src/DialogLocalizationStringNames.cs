/*
 * Names each piece of dialog text that IDialogLocalization.GetString must return in the user's
 * language, such as titles, buttons, column headers, labels, tooltips and messages.
 */
namespace BraraLix.Interfaces
{
    /// <summary>
    /// Members get implicit values from 0 in declaration order, so inserting or reordering names
    /// changes the number of every later member, which matters wherever a value is stored or
    /// compared as an integer.
    /// </summary>
    public enum DialogLocalizationStringNames
    {
        SaveDialogTitle,
        OpenDialogTitle,
        Open,
        Save,
        Cancel,
        Name,
        DateModified,
        Size,
        KiloBytes,
        OpenFrom,
        SaveIn,
        PackageReferencedFilesWithDrawing,
        AutoCADWebAndMobile,
        FileName,
        Yes,
        No,
        ForbiddenCharactersToolTipText,
        SaveOverwriteFileConfirmationText,
        SaveOverwriteFileConfirmationCaption,
        Ok,
        OpenDialogMessageBoxCaption,
        OpenDialogMessageBoxText,
        FilesOfType,
        RootFolder,
        NameColumnHeader,
        TimeColumnHeader,
        SizeColumnHeader,
        SelectedFileName,
        FilesOfTypeLabel,
        SizeTextSuffix,
        CancelText,
        ForbiddenCharactersText,
        CurrentFolderSourceLabel,
        CurrentFolderDestinationLabel,
        DlgOpenTitle,
        DlgSaveTitle,
        DlgOpenOkText,
        DlgSaveOkText,
        UserMustSelectExistingFile,
        FileNameNotFound,
        HasChangesStateSave,
        FileAlreadyExists
    }
}
