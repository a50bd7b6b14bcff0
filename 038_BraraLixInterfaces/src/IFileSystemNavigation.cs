using System.Collections.Generic;
using System.Threading.Tasks;

namespace BraraLix.Interfaces
{
    /// <summary>
    /// This interface allows the user of this dialog to provide a cloud files data source.
    /// </summary>
    public interface IFileSystemNavigation
    {
        /// <summary>
        /// Given a folder return all the items inside of it.
        /// </summary>
        /// <param name="parentItem">The parent folder to list.</param>
        /// <returns>The items inside the folder.</returns>
        /// <remarks>
        /// This method should throw a FileSystemNavigationException when any sort of failure occurs that prevents
        /// the method from doing what it's supposed to do.
        /// </remarks>
        /// <exception cref="FileSystemNavigationException"></exception>
        Task<List<IFileSystemItem>> ListFolderAsync(IFileSystemItem parentItem);
    }
}
