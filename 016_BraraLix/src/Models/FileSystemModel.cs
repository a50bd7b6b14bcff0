/*
 * Wraps an IFileSystemItem as a display row for the cloud file dialog, copying its name, kind and
 * timestamp and precomputing the text for the size and date columns. The constructor also decides
 * IsVisible from a file-type filter: folders keep the default true, while files are hidden unless
 * their extension fits the filter. Parent links form a chain toward the root, which the view model
 * walks to build its breadcrumb path.
 */
using System;
using System.IO;
using BraraLix.Interfaces;
using System.Globalization;

namespace BraraLix.Models
{
    public class FileSystemModel
    {
        public enum FolderEnum
        {
            Folder,
            File
        }

        public enum FileTypeEnum
        {
            Dwg,
            Dwgzip,
            All,
        }

        public IFileSystemItem FileSystemItem { get; set; }

        public FolderEnum Type { get; set; }

        public string Name { get; set; }

        public string Extension { get; set; }

        public DateTime LastModified { get; set; }

        public string LastModifiedText { get; set; }

        public long Size { get; set; }

        public string SizeText { get; set; }

        public string FileNameWithoutExtension { get; set; }

        /// <summary>
        /// Parent has no setter, so the chain toward the root is fixed when the row is constructed.
        /// </summary>
        public FileSystemModel Parent { get; }

        public bool IsVisible { get; set; } = true;

        public FileSystemModel(FileTypeEnum fileType, IFileSystemItem item, FileSystemModel parent = null)
        {
            FileSystemItem = item;
            Parent = parent;

            Type = item.IsFolder ? FolderEnum.Folder : FolderEnum.File;
            Name = item.Name;
            LastModified = item.LastModified;

            switch (Type)
            {
                // Folders get empty size and date text so those columns stay blank, and their
                // IsVisible is never changed from true.
                case FolderEnum.Folder:
                    Extension = "";
                    Size = 0;
                    SizeText = "";
                    LastModifiedText = "";
                    break;
                case FolderEnum.File:
                    // Path.GetExtension keeps the leading dot and returns an empty string for a
                    // name without one, so "notes" is hidden by every filter.
                    Extension = Path.GetExtension(item.Name);
                    // Extension checks ignore case, so "A.DWG" is shown like "a.dwg" under each
                    // filter.
                    switch (fileType)
                    {
                        case FileTypeEnum.Dwg:
                            if (!string.Equals(Extension, ".dwg", StringComparison.OrdinalIgnoreCase))
                                IsVisible = false;
                            break;
                        case FileTypeEnum.Dwgzip:
                            if (!string.Equals(Extension, ".dwgzip", StringComparison.OrdinalIgnoreCase))
                                IsVisible = false;
                            break;
                        // FileTypeEnum.All lands here and accepts both drawing extensions, for
                        // example "a.dwg" and "b.DWGZIP", while hiding "c.pdf".
                        default:
                            if (!string.Equals(Extension, ".dwgzip", StringComparison.OrdinalIgnoreCase) && !string.Equals(Extension, ".dwg", StringComparison.OrdinalIgnoreCase))
                                IsVisible = false;
                            break;
                    }
                    FileNameWithoutExtension = Path.GetFileNameWithoutExtension(item.Name);

                    Size = item.Size;
                    SizeText = GetFileSize(Size);
                    // The timestamp is shown in local time, formatted with the current culture's
                    // date patterns.
                    LastModifiedText = item.LastModified.ToLocalTime()
                                .ToString(CultureInfo.CurrentCulture.DateTimeFormat);
                    
                    break;
            }
        }

        public static FileSystemModel CreateParentFolder(FileSystemModel item)
        {
            // Builds a ".." row over the same underlying item and parent as the given row, using
            // the All filter.
            var parentFolder = new FileSystemModel(FileTypeEnum.All, item.FileSystemItem, item.Parent)
            {
                Name = ".."
            };

            return parentFolder;
        }

        private string GetFileSize(long length)
        {
            // N0 adds group separators and drops decimals, so 1234567 shows as "1,234,567" under
            // an English culture.
            return $"{length:N0}";
        }

        public override string ToString()
        {
            return $"{Type}: {Name}";
        }
    }
}
