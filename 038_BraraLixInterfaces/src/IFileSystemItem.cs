using System;

namespace BraraLix.Interfaces
{
    /// <summary>
    /// This interface represents an entry of either a file or folder in the data
    /// source supplied by the user of the cloud files open/save dialog.
    /// </summary>
    public interface IFileSystemItem
    {
        /// <summary>
        /// Indicates if this is a folder or file
        /// </summary>
        bool IsFolder { get; }
        /// <summary>
        /// File or folder name
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Last modified time 
        /// </summary>
        DateTime LastModified { get; }
        /// <summary>
        /// Size of file.
        /// </summary>
        long Size { get; }
    }
}
