/*
 * Exception that IFileSystemNavigation.ListFolderAsync implementations should throw when listing a
 * folder fails; its constructors only pass their arguments to Exception.
 */
using System;

namespace BraraLix.Interfaces
{
    public class FileSystemNavigationException : Exception
    {
        public FileSystemNavigationException() 
        { }

        public FileSystemNavigationException(string message) 
            : base(message)
        { }

        public FileSystemNavigationException(string message, Exception innerException) 
            : base(message, innerException)
        { }
    }
}
