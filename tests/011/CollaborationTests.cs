/*
 * Exercises the collaboration layer end to end against a drive rooted at a per-process temp
 * folder. Before each test, the constructor rewrites one drawing, deletes the sync state file
 * beside the folder, points the drive client at the folder through environment variables and
 * reloads the host with the collaboration assembly. The tests then drive the host by opening,
 * closing, running commands and calling JavaScript entry points. They check lock states through a
 * SyncClient acting as either "me" or "someone". The environment variables and the layer's static
 * option are shared by all tests, so a test that changes one restores it, or the next constructor
 * sets it again.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.DesktopConnector.API;
using CadHost;
using CollaborationInterop;
using DesktopConnectorInterop;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.P011
{
    /// <summary>
    /// The collaboration layer as the host starts it (CloudCollaboration.Initialize with the host's proxy), with the
    /// stand-in drive client's drive at one local folder for the whole test run (the layer keeps its drive).
    /// </summary>
    public class CollaborationTests
    {
        /// <summary>
        /// The process id in the name keeps concurrent runs from sharing a drive folder; LockOf and
        /// the sheet set test build the same name as the drive id, so all of them must change
        /// together.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "p011-drive-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        /// <summary>
        /// The drawing sits two folders deep, account then project, which is the layout the listing
        /// tests read back as "Acct/Proj".
        /// </summary>
        static readonly string Plan = Path.Combine(Folder, "Acct", "Proj", "plan.dwg");

        /// <summary>
        /// Called only on Unix, from the static constructor below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// Runs once for the type, before the first instance constructor, so the library is already
        /// loaded when Host.Load brings in the collaboration assembly.
        /// </summary>
        static CollaborationTests()
        {
            // The test runner runs a shadow copy of the part, away from the native key-state stand-in that its
            // dllmap names: load it from out/ by path first, so the mapped name finds it loaded.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                dlopen(Path.Combine(Path.GetDirectoryName(new Uri(typeof(CloudCollaboration).Assembly.CodeBase).LocalPath), "libuser32keys.so"), 0x102);
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so this rebuilds the shared drive and host
        /// state before each one.
        /// </summary>
        public CollaborationTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Plan));
            // Rewrites the drawing with the same single line, so every test opens the same
            // content.
            File.WriteAllText(Plan, "10 Line StartPoint=0,0,0 EndPoint=10,0,0\n");
            // Deletes the state file kept next to the drive folder, so locks taken by an earlier
            // test, such as those never released in the refusal tests, don't carry over.
            File.Delete(Folder + ".filesync.json");
            // The drive list and the acting user come from these variables; the project listing
            // test clears FILESYNC_DRIVES, and this line sets it again for the next test.
            Environment.SetEnvironmentVariable("FILESYNC_DRIVES", Folder);
            Environment.SetEnvironmentVariable("FILESYNC_USER", "me");
            // Reset comes before Load so the host starts with no open documents and loads the
            // collaboration assembly for this test.
            Host.Reset();
            Host.Load(typeof(CloudCollaboration).Assembly);
        }

        /// <summary>
        /// Asks for the lock state as the given user, so one lock reads as LockedByCallingUser for
        /// its owner and LockedByOtherUser for anyone else. The item id is the drive name plus the
        /// path relative to the drive.
        /// </summary>
        static LockStatus LockOf(string user) => new SyncClient(user).GetLockStatus(new ItemId("p011-drive-" + System.Diagnostics.Process.GetCurrentProcess().Id, Path.Combine("Acct", "Proj", "plan.dwg")));

        [Fact]
        public void OpeningADriveDrawingLocksItAndClosingItUnlocksIt()
        {
            // Collects every lock event in order; the handler is removed in finally because
            // EventNotifier.Instance lives on past this test.
            var states = new System.Collections.Generic.List<FileLockState>();
            Action<string, FileLockState, string, DateTime> seen = (path, state, owner, time) => states.Add(state);
            EventNotifier.Instance.FileLockStateChanged += seen;
            try
            {
                // Opening with false as the second argument, unlike the read-only open with true
                // further down, takes the lock as me.
                Assert.NotNull(Host.OpenDocument(Plan, false));
                Assert.Equal(LockState.LockedByCallingUser, LockOf("me").State);
                Assert.Equal(LockState.LockedByOtherUser, LockOf("someone").State);
                Host.CloseDocument();
                Assert.Equal(LockState.Unlocked, LockOf("me").State);
                // Exactly two events are raised: one when open takes the lock and one when close
                // releases it.
                Assert.Equal(new[] { FileLockState.CloudLockByMe, FileLockState.CloudUnLock }, states.ToArray());
            }
            finally { EventNotifier.Instance.FileLockStateChanged -= seen; }
        }

        [Fact]
        public void StartingAddsTheDriveFolderToTheFileDialogPlacesOnce()
        {
            // The file dialog's places are read from the current user's registry profile for the
            // host product.
            var places = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(
                Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey + @"\Profiles\<<Unnamed Profile>>\Dialogs\AllAnavDialogs");
            // Only PlacesOrder values ending in a digit hold folder paths. The drive folder, with
            // a trailing separator, must appear there exactly once, although every test reloads
            // the host.
            var folders = places.GetValueNames().Where(n => n.StartsWith("PlacesOrder") && char.IsDigit(n[n.Length - 1])).Select(n => (string)places.GetValue(n)).ToList();
            Assert.Equal(new[] { Folder + Path.DirectorySeparatorChar }, folders);
        }

        [Fact]
        public void ADrawingAnotherUserLockedIsRefusedForEditAndOpensReadOnlyKeepingTheirLock()
        {
            var other = new SyncClient("someone");
            // Someone else takes the lock before the open is tried.
            Assert.True(other.LockFile(LockOf("someone").ItemId));
            // The second argument answers the host's prompt with "No", so the drawing is not
            // opened and the current database keeps another file name.
            var output = Host.Run("OPEN " + Plan, "No");
            Assert.Contains("was not opened", output);
            Assert.NotEqual(Plan, Host.Database.Filename);

            // A read-only open succeeds and neither takes nor releases the other user's lock.
            var doc = Host.OpenDocument(Plan, true);
            Assert.True(doc.IsReadOnly);
            Host.CloseDocument();
            Assert.Equal(LockState.LockedByOtherUser, LockOf("me").State);
            Assert.Equal("someone", LockOf("me").LockOwner);
        }

        [Fact]
        public void WithSyncLockOffADrawingLockedByMeElsewhereIsStillRefusedForEdit()
        {
            // Me holds a lock taken outside this host session.
            Assert.True(new SyncClient("me").LockFile(LockOf("me").ItemId));
            // The field is static and shared with later tests, so it is set back to Enable in
            // finally.
            CloudCollaboration.syncLockOption = CloudCollaboration.SyncLockOption.DisableQueueSyncAndLock; // as read at load
            try { Assert.Contains("was not opened", Host.Run("OPEN " + Plan, "No")); }
            finally { CloudCollaboration.syncLockOption = CloudCollaboration.SyncLockOption.Enable; }
            // The refused open leaves my earlier lock in place.
            Assert.Equal(LockState.LockedByCallingUser, LockOf("me").State);
        }

        [Fact]
        public void ListFolderContentsAnswersTheItemsWithTheirLocksAsJson()
        {
            Host.OpenDocument(Plan, false);
            // The entry point takes JSON with the folder id as account/project. It answers a JSON
            // object whose result is itself a JSON string, which is parsed again below.
            var answer = JObject.Parse(Host.CallJavaScript("listFolderContents", "{\"id\":\"Acct/Proj\"}"));
            Host.CloseDocument();
            Assert.Equal("Success", (string)answer["status"]);
            var item = JArray.Parse((string)answer["result"]).Single();
            Assert.Equal("plan.dwg", (string)item["name"]);
            // The listing runs while the drawing is still open, so the item reports LockedByMe
            // with me as owner.
            Assert.Equal("LockedByMe", (string)item["lockStatus"]["state"]);
            Assert.Equal("me", (string)item["lockStatus"]["lockOwner"]);
            Assert.True((bool)item["properties"]["LocalState"]["lazyLoad"]);
        }

        [Fact]
        public void ProjectListingChecksTheAccountIdAndTheClientBeingThere()
        {
            // An account id lists its projects, while an id that also names a project is refused
            // as InputParameterInvalid.
            var projects = JObject.Parse(Host.CallJavaScript("listProjectsByAccount", "{\"id\":\"Acct\"}"));
            Assert.Equal("Proj", (string)JArray.Parse((string)projects["result"]).Single()["name"]);
            var wrongId = JObject.Parse(Host.CallJavaScript("listProjectsByAccount", "{\"id\":\"Acct/Proj\"}"));
            Assert.Equal("InputParameterInvalid", (string)wrongId["status"]);
            // With no drive variable the client is taken as not running, and the answer's result
            // carries a message object with a Text field.
            Environment.SetEnvironmentVariable("FILESYNC_DRIVES", null);
            var notRunning = JObject.Parse(Host.CallJavaScript("listProjectsByAccount", "{\"id\":\"Acct\"}"));
            Assert.Equal("DesktopConnectorNotRunningError", (string)notRunning["status"]);
            Assert.Contains("not running", (string)JObject.Parse((string)notRunning["result"])["Text"]);
        }

        [Fact]
        public void ADriveFoundByItsLocalPathListsItsFolders()
        {
            // The drive is found from a file path inside it, and it lists that file's own folder.
            DesktopConnectorDrive drive = DesktopConnectorDrive.GetDriveByLocalPath(Plan);
            Assert.Contains("plan.dwg", drive.GetFolderContent(Path.GetDirectoryName(Plan)).Select(i => i.Name));
        }

        [Fact]
        public void TheDriveCreatesFoldersAddsListsAndDeletesFiles()
        {
            // The drive works on local paths: a folder inside the drive root is created, and one
            // outside it is refused with false.
            var drive = new DocsDrive();
            var newFolder = Path.Combine(Folder, "Acct", "Proj", "Sheets", "Level1");
            Assert.True(drive.CreateFolder(newFolder));
            Assert.False(drive.CreateFolder(Path.Combine(Path.GetTempPath(), "outside-the-drive")));
            // The file to add lives in a sibling folder outside the drive, and the second path in
            // the list does not exist.
            var local = Path.Combine(Directory.CreateDirectory(Folder + "-added").FullName, "p011-added.dwg");
            File.WriteAllText(local, "");
            // AddFile answers an added list and a failed list. The missing file shows up in
            // neither, so failed stays empty.
            var (added, failed) = drive.AddFile(newFolder, new System.Collections.Generic.List<string> { local, local + ".missing" });
            Assert.Equal(new[] { local }, added);
            Assert.Empty(failed);
            Assert.Equal(new[] { "p011-added.dwg" }, drive.GetFolderContent(newFolder).Select(i => i.Name));
            Assert.Equal(CollaborationUtils.ReturnCode.Success, drive.DeleteFile(Path.Combine(newFolder, "p011-added.dwg")));
            Assert.Empty(drive.GetFolderContent(newFolder));
            // The project id joins account and project with a forward slash, whatever the
            // platform's separator.
            Assert.Equal("Acct/Proj", drive.GetProjectId(Plan));
            // Removing the Sheets tree leaves the drive's project folder holding only the plan
            // again.
            Directory.Delete(Path.Combine(Folder, "Acct", "Proj", "Sheets"), true);
        }
    
        [Fact]
        public void SheetSetsInTheDriveAreLockedWhileOpenAndLockedLocallyWhenSomeoneElseHasThem()
        {
            var sheets = Path.Combine(Folder, "Acct", "Proj", "set.dst");
            File.WriteAllText(sheets, "");
            // Built the same way as the id in LockOf, but for the sheet set file.
            var id = new ItemId("p011-drive-" + System.Diagnostics.Process.GetCurrentProcess().Id, Path.Combine("Acct", "Proj", "set.dst"));
            var manager = new Autodesk.AutoCAD.Interop.AcSmSheetSetMgr();
            // Opening the sheet set for write locks its file in the drive as me, while the sheet
            // set itself reports no local lock.
            var db = manager.OpenDatabase(sheets, true);
            Assert.Equal(LockState.LockedByCallingUser, new SyncClient("me").GetLockStatus(id).State);
            Assert.Equal(Autodesk.AutoCAD.Interop.AcSmLockStatus.AcSmLockStatus_UnLocked, db.GetLockStatus());
            manager.Close(db);
            Assert.Equal(LockState.Unlocked, new SyncClient("me").GetLockStatus(id).State);

            // With someone else holding the drive lock, the sheet set opens as Locked_Local.
            // Closing it returns it to UnLocked and leaves their drive lock in place.
            Assert.True(new SyncClient("someone").LockFile(id));
            db = manager.OpenDatabase(sheets, true);
            Assert.Equal(Autodesk.AutoCAD.Interop.AcSmLockStatus.AcSmLockStatus_Locked_Local, db.GetLockStatus());
            manager.Close(db);
            Assert.Equal(Autodesk.AutoCAD.Interop.AcSmLockStatus.AcSmLockStatus_UnLocked, db.GetLockStatus());
            Assert.Equal("someone", new SyncClient("me").GetLockStatus(id).LockOwner);
            File.Delete(sheets);
        }
}
}
