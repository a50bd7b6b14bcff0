/*
 * Checks FileSystemModel.IsVisible for each file-type filter, using a minimal item in which only
 * the name and the folder flag vary.
 */
using System;
using BraraLix.Interfaces;
using BraraLix.Models;
using Xunit;

namespace Tests.P016
{
    public class FileSystemModelTests
    {
        class Item : IFileSystemItem
        {
            public Item(string name, bool folder = false) { Name = name; IsFolder = folder; }
            public bool IsFolder { get; }
            public string Name { get; }
            public DateTime LastModified => DateTime.UtcNow;
            public long Size => 2048;
        }

        /// <summary>
        /// Wraps one item in a model under the given filter and reads its visibility.
        /// </summary>
        static bool Visible(FileSystemModel.FileTypeEnum filter, string name, bool folder = false) =>
            new FileSystemModel(filter, new Item(name, folder)).IsVisible;

        [Fact]
        public void FilterShowsOnlyItsDrawingKindMatchedIgnoringCaseAndNeverHidesFolders()
        {
            Assert.True(Visible(FileSystemModel.FileTypeEnum.Dwg, "a.dwg"));
            // Dwg and Dwgzip each show only their own kind.
            Assert.False(Visible(FileSystemModel.FileTypeEnum.Dwg, "a.dwgzip"));
            Assert.True(Visible(FileSystemModel.FileTypeEnum.Dwgzip, "a.dwgzip"));
            Assert.False(Visible(FileSystemModel.FileTypeEnum.Dwgzip, "a.dwg"));
            Assert.True(Visible(FileSystemModel.FileTypeEnum.All, "a.dwgzip"));
            Assert.True(Visible(FileSystemModel.FileTypeEnum.All, "a.DWG"));
            // All still hides files that are neither drawings nor packages.
            Assert.False(Visible(FileSystemModel.FileTypeEnum.All, "notes.txt"));
            // A folder stays visible even under a filter its name would fail.
            Assert.True(Visible(FileSystemModel.FileTypeEnum.Dwg, "plans.dwgzip", folder: true));
        }
    }
}
