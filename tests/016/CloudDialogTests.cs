/*
 * Tests the cloud file dialog's view model and save service against in-memory fakes. The fakes are
 * an item type, a navigation that serves fixed listings or a one-shot override, a localization
 * that returns enum member names, and an error dialog that records what it shows and answers from
 * a queue. Each test body runs on a new STA thread through OnSta, because the view model and the
 * dialog are WPF types, and any failure there is rethrown on the test thread. The tests cover
 * listing order and filtering, entering and leaving folders, time-out with retry or quit, and the
 * file name the save dialog proposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using BraraLix.Interfaces;
using BraraLix.Models;
using BraraLix.Services;
using BraraLix.ViewModels;
using BraraLix.Views;
using Xunit;

namespace Tests.P016
{
    public class CloudDialogTests
    {
        class Item : IFileSystemItem
        {
            /// <summary>
            /// The timestamp and size are fixed, so only the name and the folder flag differ
            /// between items.
            /// </summary>
            public Item(string name, bool folder = false) { Name = name; IsFolder = folder; }
            public bool IsFolder { get; }
            public string Name { get; }
            public DateTime LastModified { get; } = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            public long Size { get; } = 1234;
        }

        class Nav : IFileSystemNavigation
        {
            /// <summary>
            /// Listings are keyed by item reference, so lookups only work with the same Root and
            /// Sub instances that the view model is given.
            /// </summary>
            public readonly Dictionary<IFileSystemItem, List<IFileSystemItem>> Folders = new Dictionary<IFileSystemItem, List<IFileSystemItem>>();
            /// <summary>
            /// One-shot override: the next listing call uses it and clears it, so later calls fall
            /// back to Folders.
            /// </summary>
            public Func<IFileSystemItem, Task<List<IFileSystemItem>>> Next;
            public Task<List<IFileSystemItem>> ListFolderAsync(IFileSystemItem parentItem)
            {
                var next = Next;
                Next = null;
                // ToList hands out a new list each time, so changes the view model makes cannot
                // reach the stored listing.
                return next != null ? next(parentItem) : Task.FromResult(Folders[parentItem].ToList());
            }
        }

        class Loc : IDialogLocalization
        {
            /// <summary>
            /// Returns the enum member's name, so the root entry in PathList reads "RootFolder".
            /// </summary>
            public string GetString(DialogLocalizationStringNames stringName) => stringName.ToString();
            public ImageSource GetDialogIcon() => null;
        }

        class ErrorDialog : IErrorDialog
        {
            public readonly Queue<ErrorDialogResult> Answers = new Queue<ErrorDialogResult>();
            public readonly List<Exception> Shown = new List<Exception>();
            public ErrorDialogResult ShowErrorDialog(Exception ex = null)
            {
                Shown.Add(ex);
                // Dequeue throws when the queue is empty, so a test must queue one answer for each
                // error it expects to be shown.
                return Answers.Dequeue();
            }
        }

        class SaveService : CloudFilesDialogService
        {
            public CloudDialog Shown;
            /// <summary>
            /// Keeps the dialog and reports success without showing a window, so ShowSaveDialog
            /// returns without any user input.
            /// </summary>
            public override bool? ShowWindow(CloudDialog dlg)
            {
                Shown = dlg;
                return true;
            }
        }

        /// <summary>
        /// Shared instances, because the Folders keys and the Assert.Same checks compare by
        /// reference.
        /// </summary>
        static readonly Item Root = new Item("/", true);
        static readonly Item Sub = new Item("sub", true);

        static Nav MakeNav()
        {
            var nav = new Nav();
            // Files and folders are out of order, mixed in case, and include a package and a
            // non-drawing, so sorting and filtering both have work to do.
            nav.Folders[Root] = new List<IFileSystemItem>
            {
                new Item("b.dwg"), new Item("zeta", true), new Item("a.dwgzip"), new Item("notes.txt"),
                new Item("A.DWG"), Sub, new Item("c.dwg"),
            };
            nav.Folders[Sub] = new List<IFileSystemItem> { new Item("inner.dwg") };
            return nav;
        }

        /// <summary>
        /// Creates a single-threaded-apartment thread, which WPF objects need, and waits up to 30
        /// seconds for it. An exception thrown there is wrapped and rethrown, so the test fails on
        /// its own thread.
        /// </summary>
        static void OnSta(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "timed out");
            if (error != null)
                throw new Exception("failed on the STA thread", error);
        }

        static string[] Names(IEnumerable<FileSystemModel> items) => items.Select(i => i.Name).ToArray();

        [WpfFact]
        public void ViewModelListsFoldersFirstThenDrawingsAndChangesFolderAndGoesBack()
        {
            OnSta(() =>
            {
                var vm = new CloudViewModel(DialogMode.Open, MakeNav(), new Loc(), new ErrorDialog(), new List<IFileSystemItem> { Root });
                vm.RefreshInitialFolder().Wait();
                // Folders come first, then drawings and packages by name; notes.txt and A.DWG are
                // not listed.
                Assert.Equal(new[] { "sub", "zeta", "a.dwgzip", "b.dwg", "c.dwg" }, Names(vm.FolderItems));
                Assert.Equal(new[] { "RootFolder" }, Names(vm.PathList));

                // Entering sub lists its contents and adds it to the end of the path.
                vm.ChangeFolderCmd.Execute(vm.FolderItems.First(f => f.Name == "sub"));
                Assert.Equal(new[] { "inner.dwg" }, Names(vm.FolderItems));
                Assert.Equal(new[] { "RootFolder", "sub" }, Names(vm.PathList));
                Assert.Same(Sub, vm.Folder.FileSystemItem);

                // Back returns to Root and drops the last path entry.
                vm.BackCmd.Execute(null);
                Assert.Same(Root, vm.Folder.FileSystemItem);
                Assert.Equal(new[] { "RootFolder" }, Names(vm.PathList));

                // The Dwgzip filter keeps both folders but only the package among the files.
                vm.RefreshFolderByFilter(FileSystemModel.FileTypeEnum.Dwgzip).Wait();
                Assert.Equal(new[] { "sub", "zeta", "a.dwgzip" }, Names(vm.FolderItems));
            });
        }

        [WpfFact]
        public void ListingTimesOutAndIsRetriedThroughTheErrorDialogOrQuits()
        {
            OnSta(() =>
            {
                var nav = MakeNav();
                var errors = new ErrorDialog();
                var vm = new CloudViewModel(DialogMode.Open, nav, new Loc(), errors, new List<IFileSystemItem> { Root });
                // The 20-second time-out, shortened so the test stays quick.
                typeof(CloudViewModel).GetField("_MsTimeout", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(vm, 100);
                var quits = 0;
                vm.Quit += (s, e) => quits++;

                // This listing never completes, so the 100 ms time-out fires. The queued Retry
                // answer makes the view model list again, and since Next was cleared, the retry
                // gets the normal root listing.
                nav.Next = _ => new TaskCompletionSource<List<IFileSystemItem>>().Task;
                errors.Answers.Enqueue(ErrorDialogResult.HaveErrorDialogRetry);
                vm.RefreshInitialFolder().Wait();
                // The time-out reaches the error dialog as a TimeoutException wrapped in a
                // FileSystemNavigationException.
                Assert.IsType<TimeoutException>(Assert.IsType<FileSystemNavigationException>(errors.Shown.Single()).InnerException);
                Assert.Equal(5, vm.FolderItems.Count);
                Assert.False(vm.IsBusy);
                Assert.Equal(0, quits);

                // A null listing is also reported through the error dialog. Answering Cancel
                // raises Quit once and keeps the earlier five items.
                nav.Next = _ => Task.FromResult<List<IFileSystemItem>>(null);
                errors.Answers.Enqueue(ErrorDialogResult.Cancel);
                vm.RefreshInitialFolder().Wait();
                Assert.Equal(2, errors.Shown.Count);
                Assert.Equal(1, quits);
                Assert.Equal(5, vm.FolderItems.Count);
            });
        }

        [WpfFact]
        public void ShowSaveDialogGivesAPackageNameWhenTheDrawingHasDependencies()
        {
            OnSta(() =>
            {
                var service = new SaveService();
                object shownFirst = null;
                // Captures the dialog passed to WillShowDialogEvent so it can be compared with the
                // one ShowWindow receives.
                service.WillShowDialogEvent += (s, w) => shownFirst = w;
                // The last path item, "plan", becomes the file name and Sub the save folder. The
                // true argument makes the name a package name and sets PackageReferencedFiles.
                var result = service.ShowSaveDialog(MakeNav(), new Loc(), new ErrorDialog(),
                    new List<IFileSystemItem> { Root, Sub, new Item("plan") }, true);

                // The event fires with the same dialog that is then shown.
                Assert.Same(service.Shown, shownFirst);
                Assert.Equal("plan.dwgzip", result.FileName);
                Assert.True(result.PackageReferencedFiles);
                Assert.Same(Sub, result.SaveDirectory);
                // A save proposes a name, so no existing file is selected.
                Assert.Null(result.SelectedFile);
            });
        }
    }
}
