namespace BraraLix.Interfaces
{
    /// <summary>
    /// This object is returned by ICloudFilesDialog.ShowOpenDialog.
    /// </summary>
    public class OpenResult
    {
        /// <summary>
        /// Construct a new result object
        /// </summary>
        /// <param name="file">file that was selected</param>
        public OpenResult(IFileSystemItem file)
        {
            // Stored as given; a null file is not rejected here.
            this.SelectedFile = file;
        }

        /// <summary>
        /// The file that was selected.
        /// </summary>
        public IFileSystemItem SelectedFile { get; }
    }
}
