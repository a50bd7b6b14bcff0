namespace BraraLix.Interfaces
{
    /// <summary>
    /// This object is returned by ICloudFilesDialog.ShowSaveDialog.
    /// </summary>
    public class SaveResult
    {
        /// <summary>
        /// Construct a new result object
        /// </summary>
        /// <param name="dir">Directory selected</param>
        /// <param name="filename">File name entered</param>
        /// <param name="packageFiles">If external files should be included.</param>
        /// <param name="file">file that was selected to overwrite</param>
        public SaveResult(IFileSystemItem dir, string filename, bool packageFiles, IFileSystemItem file)
        {
            // Values are stored as given, with no check that the name carries an extension or that
            // the directory is a folder.
            this.SaveDirectory = dir;
            this.FileName = filename;
            // Meant to be asked only when the document has dependencies, per ShowSaveDialog's
            // bHasDependencies.
            this.PackageReferencedFiles = packageFiles;
            // Stays null when the user typed a new name, so callers must check it before reading
            // it.
            this.SelectedFile = file;
        }

        /// <summary>
        /// Directory in which the file is saved.
        /// </summary>
        public IFileSystemItem SaveDirectory { get; }
        
        /// <summary>
        /// File Name of the file to be saved INCLUDING extension.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// The file that was selected AND will be overwriten.
        /// Null if the user did not select an existing file..
        /// </summary>
        public IFileSystemItem SelectedFile { get; }

        /// <summary>
        /// Are external dependencies to be included in the cloud package.
        /// </summary>
        public bool PackageReferencedFiles { get; }
    }        
}
