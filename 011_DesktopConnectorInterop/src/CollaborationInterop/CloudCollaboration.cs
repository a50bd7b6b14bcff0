using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Runtime;
using CollaborationUtils;
using DesktopConnectorInterop;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CollaborationInterop
{
    /// <summary>
    /// This class is intended to make AppHome interop classes match VB one
    /// </summary>
    public static class CloudCollaboration
    {
        private static SheetSets _SheetSets = null;
        private static DesktopConnectorInterop.DocsDrive Drive = new DocsDrive();
        private static Autodesk.AutoCAD.Runtime.FileOperations FileOps = new Autodesk.AutoCAD.Runtime.FileOperations();
        /// <summary>
        /// Keyed by the file path lowercased with the invariant culture, so every lookup and write
        /// must lowercase the path the same way or it will miss the entry.
        /// </summary>
        private static Dictionary<string, FileLockState> drawingMap = new Dictionary<string, FileLockState>();
        //Sync & Lock options for CloudCollaboration
        internal static SyncLockOption syncLockOption = SyncLockOption.Enable;
        //Unlock options, if it is respected modified status, or not.
        private static bool unlockRespectModified = true;
        /// <summary>
        /// Empty until isDCDocSupportEnabled is first read; after that the cached value is used for
        /// the whole session.
        /// </summary>
        private static Nullable<bool> m_bIsDcDocSupportEnabled = new Nullable<bool>();
        private static ModifiedDwgData modifiedCloudDwgData = new ModifiedDwgData();
        /// <summary>
        /// Holds paths exactly as reported by the save events, compared case-sensitively.
        /// unlockCloudDrawing skips unlocking while a path is here, so every add in Db_BeginSave
        /// needs a matching remove in Db_SaveComplete or Db_AbortSave.
        /// </summary>
        private static List<string> pathsBeingSaved = new List<string>();

        //Options for KeepAlive-ing modified drawings
        public enum SyncLockOption
        {
            Enable,                                   //= 0: Sync and Lock is enabled
            DisableQueueSyncAndLock,           //= 1:No queue Sync and Lock
            DisableAll                                //= 2: Disable Sync and Lock for drawings bypath.
        }

        //audodesk docs file locking
        static CloudCollaboration()
        {
            try
            {
                object syncLockOptionVar = Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("CloudCollabSyncLockOption");
                if (syncLockOptionVar != null)
                {
                    // The system variable value maps directly onto the enum order: 0 is Enable, 1
                    // is DisableQueueSyncAndLock, 2 is DisableAll.
                    syncLockOption = (SyncLockOption)(short)syncLockOptionVar;
                }

                object modifiedOptionVar = Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("CloudCollabModifiedOption");
                if (modifiedOptionVar != null)
                {
                    // Any non-zero value turns respecting the modified status on; only 0 turns it
                    // off.
                    unlockRespectModified = (short)modifiedOptionVar != 0;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// If doc support enabled.
        /// </summary>
        /// <returns>
        /// True for enabled, or False for disabled.
        /// </returns>
        public static bool isDCDocSupportEnabled
        {
            get
            {
                // The system variable is read only once. A later change to DCDOCSSUPPORT is not
                // picked up, so the event wiring done in Initialize and the checks in every
                // handler stay consistent with each other.
                if (!m_bIsDcDocSupportEnabled.HasValue)
                {
                    object sysval = Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("DCDOCSSUPPORT");
                    if (sysval == null)
                    {
                        m_bIsDcDocSupportEnabled = new Nullable<bool>(false);
                    }
                    else
                    {
                        //Bit 0: If set, Autodesk Docs support is on; off otherwise
                        //Other bits may be used for other new server functionalities, so we need to validate every bit. 
                        m_bIsDcDocSupportEnabled = new Nullable<bool>(((short)sysval & 0x1) == 0x1);
                    }
                }
                return m_bIsDcDocSupportEnabled.Value;
            }
        }

        /// <summary>
        /// This method is intended to make AppHome interop class match VB one
        /// </summary>
        public static void Initialize(CollaborationUtils.IProxy proxy)
        {
            //when an empty drawing is being created
            Application.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated;
            //For bluebox, weblink event will be fired if file needs download.
            //However, for dependency files, weblink event will not be fired.
            Application.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated_Database;
            //When a drawing is opened, query if this drawing has dependency to send focus event
            Application.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated_ReportRelatedData;

            //when switching between docs
            Application.DocumentManager.DocumentActivated += DocumentManager_DocumentActivated;
            //A drawing from other location has been closed
            //For the drawing from Autodesk Docs, the reason is different in 20.0
            //1) The drawing from another location has been closed
            //2) The drawing is closed since network shares different folders are mapped to local. This case will happen when upgrade file version.
            Application.DocumentManager.DocumentToBeDestroyed += DocumentManager_DocumentToBeDestroyed;
            Application.DocumentManager.DocumentDestroyed += DocumentManager_DocumentDestroyed;

            // Two mutually exclusive lock paths exist. With Docs support on, locking happens
            // before the file opens through FileOperations, and an open can be vetoed. With it
            // off, locking happens after the document is created, and a failed lock downgrades the
            // document instead. Each handler re-checks the flag, so both sets of handlers may be
            // attached and only the matching path acts.
            if (isDCDocSupportEnabled)
            {
                //Before a drawing file opens for edit check out it firstly if it is able
                FileOps.FileWillOpen += FileOperations_FileWillOpen;
                //If a drawing is being opened for edit and it is aborted,
                //If it is checked out, then check in it
                FileOps.FileOpenAborted += FileOperations_FileOpenAborted;
                //If a drawing that was opened for edit, is closed, the drawing is checked in.
                FileOps.FileHasClosed += FileOperations_FileHasClosed;
            }

            Proxy.Instance = proxy;


            AddFolderToCommonDialogs();

            PrirorioWaypoint waypoint = new PrirorioWaypoint(WaypointNames.CloudCollabSystemVariables);
            waypoint.addAttribute<string>(WaypointAttributes.SyncLockOption, syncLockOption.ToString());
            waypoint.addAttribute(WaypointAttributes.UnlockModifiedOption, unlockRespectModified);
            waypoint.reached();

            // Exists event handlers for all freaking _existing_ databases, including remote
            foreach (Document doc in Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager)
            {
                addDatabaseEventHandler(doc.Database);
            }

            _SheetSets = new SheetSets();
            _SheetSets.RegisterSheetSetMgrEvents();
        }

        private static void FileOperations_FileOpenAborted(Autodesk.AutoCAD.Runtime.FileOperationsEventArgs e)
        {
            if (!isDCDocSupportEnabled)
            {
                return;
            }

            try
            {
                // An aborted open is treated as unmodified, and the option is not bypassed, so
                // unlockRespectModified still applies.
                unlockCloudDrawing(e.FilePath, e.ReadOnly, false, false);
            }
            catch (System.Exception)
            {
            }
        }

        private static void FileOperations_FileWillOpen(Autodesk.AutoCAD.Runtime.FileOperationsEventArgs e)
        {
            if (!isDCDocSupportEnabled)
            {
                return;
            }

            try
            {
                TryToLockBeforeDrawingOpened(e);
            }
            catch (System.Exception)
            {
            }
        }

        private static void FileOperations_FileHasClosed(Autodesk.AutoCAD.Runtime.FileOperationsEventArgs e)
        {
            if (!isDCDocSupportEnabled)
            {
                return;
            }

            try
            {
                // A file known to be unmodified is passed as not modified and also bypasses the
                // unlockRespectModified option. Any other close is treated as modified.
                unlockCloudDrawing(e.FilePath, e.ReadOnly, !e.KnownToBeUnmodified, e.KnownToBeUnmodified);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Only the FileOperations handlers and the sheet set events are detached here. The
        /// document and database handlers added in Initialize stay attached.
        /// </summary>
        public static void Terminate()
        {
            if (isDCDocSupportEnabled)
            {
                //Before a drawing file opens for edit check out it firstly if it is able
                FileOps.FileWillOpen -= FileOperations_FileWillOpen;
                //If a drawing is being opened for edit and it is aborted,
                //If it is checked out, then check in it
                FileOps.FileOpenAborted -= FileOperations_FileOpenAborted;
                //If a drawing that was opened for edit, is closed, the drawing is checked in.
                FileOps.FileHasClosed -= FileOperations_FileHasClosed;
            }

            _SheetSets.UnRegisterSheetSetMgrEvents();
        }

        // this code is called when the active document is changed. 
        private static void DocumentManager_DocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            modifiedCloudDwgData.ActivatedDb = e.Document != null ? e.Document.Database : null;
        }

        private static void DocumentManager_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            if (!Entitlement.Instance.Check())
            {
                return;
            }

            Document doc = e.Document;
            if (null == doc || null == doc.Database || !DesktopConnectorDrive.IsFileInDrives(doc.Database.Filename))
            {
                return;
            }

            modifiedCloudDwgData.ToBeDestroyed(doc.Database);
        }

        //the document has been opened
        private static void DocumentManager_DocumentCreated_ReportRelatedData(object sender, DocumentCollectionEventArgs e)
        {
            // This handler reports related data only when Docs support is off.
            if (isDCDocSupportEnabled)
            {
                return;
            }

            Document doc = e.Document;
            if (null == doc ||
                null == doc.Database)
            {
                return;
            }

            string strFile = doc.Database.Filename;
            if (Entitlement.Instance.Check() && DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(strFile))
            {
                List<string> dependencies = new List<string>();
                List<string> DependencyFiles = GetDependencyFiles(doc.Database);
                if (DependencyFiles != null && DependencyFiles.Count() > 0)
                {
                    //ensure ourselves the related data folder is under the doc folder.
                    string strfull = Path.GetFullPath(doc.Database.Filename).ToLower(System.Globalization.CultureInfo.InvariantCulture);
                    string parentFolder = Path.GetDirectoryName(strfull);
                    string strrelatedata =
                        string.Format(@"{0}\{1}\{2}\",
                                      parentFolder,
                                      Path.GetFileNameWithoutExtension(strfull),
                                      "Related data").ToLower(System.Globalization.CultureInfo.InvariantCulture);

                    //Get the drawing's dependency. Only the Autodesk.Docs file will be checked out together.
                    //In the future, maybe the large local files could work like that either. Then ensure LMV works also for native file.
                    foreach (string dependency in DependencyFiles)
                    {
                        string newdependency = Path.GetFullPath(dependency).ToLower(System.Globalization.CultureInfo.InvariantCulture);
                        //ensure dependency it is under the related data folder.
                        if (newdependency.StartsWith(strrelatedata))
                        {
                            dependencies.Add(newdependency);
                        }
                    }
                }
                //call wiith strFileName
                EventNotifier.Instance.RaiseCloudFileOpen(strFile, dependencies);
            }
        }

        //the document has been opened
        private static void DocumentManager_DocumentCreated_Database(object sender, DocumentCollectionEventArgs e)
        {
            Document doc = e.Document;
            if (doc != null)
            {
                addDatabaseEventHandler(doc.Database);
            }
        }

        private static void addDatabaseEventHandler(Database db)
        {
            if (Entitlement.Instance.Check() && db != null)
            {
                // Replacing the SaveAs workflow. In that, the "opening a file instead" behavior is 
                // problematic for cloud collaboration, since it opens that file with existing.net
                // code instead. It doesn't matter for local-only use, since that file is then open twice,
                // and so the windows focus back onto the newly opened window (which is also the same file).
                // It matters for cloud, because we'll have a local file that has that name, intercepting 
                // the network cloud path.  Its subtly different, and really bizarre.  
                //
                //Add a database event when the database is going to be saved, so as to verify if we need to copy to local or download references.
                db.BeginSave += Db_BeginSave;
                db.BeginSave += Db_BeginSaveAs;//for Save As...
                //Update the related Blackbox lock status of drawing opened for read
                db.SaveComplete += Db_SaveComplete;
                //some times this is thrown when it really shouldn't (file access errors) so the lock gets thrown off...
                db.AbortSave += Db_AbortSave; 
            }
        }

        // When AutoSave triggers, SaveComplete is not thrown, so when AbortSave is hit, the lock will be off wrongly
        // Track if the file is being saved by us to wait for the SaveComplete event, otherwise, if AutoSave fires, drawing will be continuously kept alive.
        private static bool isAutoSavePath(string filePath)
        {
            // Autosave writes files ending in .sv$, compared case-insensitively. These saves are
            // ignored so they neither add nor clear saving marks and never trigger lock changes.
            return filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture).EndsWith(".sv$");
        }

        private static void Db_SaveComplete(object sender, DatabaseIOEventArgs e)
        {
            string filepath = e.FileName;
            if (isAutoSavePath(filepath)) return;

            bool isInDrive = DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath);
            if (isInDrive)
            {
                if (!isDCDocSupportEnabled)
                {
                    //drawing is saved as, then lock the drawing if it is checked out.
                    if (!drawingMap.ContainsKey(filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
                    {
                        Document doc = Application.DocumentManager.MdiActiveDocument;
                        TryToLockAfterDrawingOpened(doc);
                    }
                }
                //Done with saving, clean up list
                pathsBeingSaved.Remove(filepath);
                return;
            }

            //here we get local drawings
            drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.LocalFile;
            EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.LocalFile);
        }

        private static void Db_AbortSave(object sender, EventArgs e)
        {
            Database db = sender as Database;
            string filepath = db.Filename;
            if (isAutoSavePath(filepath)) return;

            bool isInDrive = DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath);
            if (isInDrive)
            {
                // Only drive paths were added in Db_BeginSave, so only drive paths are removed
                // here.
                pathsBeingSaved.Remove(filepath);
            }
        }

        private static void Db_BeginSaveAs(object sender, DatabaseIOEventArgs e)
        {
            string filepath = e.FileName;
            // no file path for the swtiching
            if (string.IsNullOrEmpty(filepath)) { return; }

            if (isAutoSavePath(filepath)) return;

            Database db = sender as Database;
            if (db == null) { return; }

            string name = db.Filename;
            if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(name))
            {
                // Only a save to a different name counts as Save As. The original drive file is
                // unlocked first because the document is about to switch to the new name. The
                // comparison is exact and case-sensitive.
                if (!isDCDocSupportEnabled && filepath != name) 
                {
                    // then... the file is being saved to another file.  we need to unlock the original file, because it's about to be closed.
                    unlockCloudDrawing(name, false, modifiedCloudDwgData.IsModified(db), false);
                    modifiedCloudDwgData.Remove(db.Filename);
                }
            }
        }

        private static void Db_BeginSave(object sender, DatabaseIOEventArgs e)
        {
            string filepath = e.FileName;
            if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath))
            {
                // The drive operations that follow need a signed-in session, so a login is started
                // before the save goes on.
                if (!Autodesk.AutoCAD.Internal.WSUtils.IsLoggedIn())
                    Autodesk.AutoCAD.Internal.WSUtils.Login();

                //When a drawing is saved as, then we need to track the modified status of the drawing and its references.
                if (!isDCDocSupportEnabled)
                {
                    modifiedCloudDwgData.Add(filepath, sender as Database);
                }

                // Track that we're already saving this file, so if we get interrupted by an autosave, the internal state will aso be consistent with the editor lock state.
                if (!pathsBeingSaved.Contains(filepath))
                {
                    pathsBeingSaved.Add(filepath);
                }
            }
        }

        //this code is also run when autocad starts
        private static void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            if (isDCDocSupportEnabled)
            {
                return;
            }

            if (Entitlement.Instance.Check())
            {
                TryToLockAfterDrawingOpened(e.Document);
            }
        }

        //Downgrade a document that fails to lock it
        private static bool TryToDowngradeDoc(Document doc)
        {
            // Returns false when the proxy throws. Callers ignore the result and record the failed
            // lock state anyway.
            bool downgraded = false;
            try
            {
                Proxy.Instance.DowngradeDocOpen(doc);
                downgraded = true;
            }
            catch (System.Exception)
            {
            }
            return downgraded;
        }

        private static void TryToLockBeforeDrawingOpened(Autodesk.AutoCAD.Runtime.FileOperationsEventArgs e)
        {
            if (!isDCDocSupportEnabled)
            {
                return;
            }

            if (syncLockOption == SyncLockOption.DisableAll)
            {
                return;
            }

            string filepath = e.FilePath;
            if (string.IsNullOrEmpty(filepath)) { return; }

            if (e.ReadOnly)
            {
                //read only: if it is a Docs file
                //          then check out the file if it is not checked out yet.
                //          else do nothing.
                if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath))
                {
                    // A read-only open never replaces an existing entry, so a file already locked
                    // for edit keeps its CloudLockByMe state when it is opened again read-only.
                    if (!drawingMap.ContainsKey(filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
                    {
                        drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudNotLocked;
                    }

                    string targetFile = filepath;
                    //307-1: drawing is opened for read at first.
                    //then the drawing is opened for edit instead.
                    if (!e.ReferenceFile || e.ReloadPrimary)
                    {
                        Drive.SyncOnNextOpen(targetFile);
                    }
                }
                else
                {
                    drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.LocalFile;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.LocalFile);
                }
            }//end of e.ReadOnly
            else //drawing is opened for edit
            {
                //If the drawing is a Autodesk.Docs file
                if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath))
                {
                    //1 Drawing is opened for edit
                    CollaborationUtils.ReturnCode dcAvailability = Drive.GetAvailability();
                    //DP: if the drive is not available, post info to EventNotifier and return
                    if (dcAvailability != CollaborationUtils.ReturnCode.Success)
                    {
                        //Cloud Not Locked
                        drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudNotLocked;
                        EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.CloudNotLocked);
                        EventNotifier.Instance.RaiseDesktopConnectorError(dcAvailability);
                        // Vetoing cancels the open. When the drive is unavailable the user cannot
                        // edit a file whose lock could not be checked.
                        e.Veto();
                        return;
                    }

                    if (Drive.Contains(filepath))
                    {
                        //2 Check out the drawing and its references
                        lockDocsFile(e, syncLockOption == SyncLockOption.Enable);

                        //3 If successfully checked out
                        //  <drawing, references> or <reference file> is opened,
                        //  we join a required group for Docs watcher
                        if (e.VetoStatus == Autodesk.AutoCAD.Runtime.FileOperationsEventArgs.VetoStatusType.NotVetoed)
                        {
                            string targetFile = filepath;//external file that opens the target file 
                            Drive.SyncOnNextOpen(targetFile);
                        }
                    }
                    else
                    {
                        //Then the file uses other lock stratege as Cloud1.0.
                        drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMe;
                        EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.CloudLockByMe);
                    }
                }
                else
                {
                    drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.LocalFile;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.LocalFile);
                }

            }//end of !e.ReadOnly
        }

        //the drawing opened for edit
        private static void TryToLockAfterDrawingOpened(Document doc)
        {
            if (isDCDocSupportEnabled)
            {
                return;
            }

            if (syncLockOption == SyncLockOption.DisableAll)
            {
                return;
            }

            if (null == doc || null == doc.Database)
            {
                return;
            }

            string filepath = doc.Database.Filename;
            if (System.String.IsNullOrEmpty(filepath)) { return; }

            // A read-only document is never locked. It only gets a CloudNotLocked entry if it has
            // none yet, so an existing state survives.
            if (doc.IsReadOnly)
            {
                if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath))
                {
                    if (!drawingMap.ContainsKey(filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
                        drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudNotLocked;
                }
                    return;
            }

            //the drawing is opened for edit
            if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filepath))
            {
                CollaborationUtils.ReturnCode dcAvailability = Drive.GetAvailability();
                //DP: if the drive is not available, post info to EventNotifier and return
                if (dcAvailability != CollaborationUtils.ReturnCode.Success)
                {
                    // The open has already happened, so it cannot be vetoed. The document is
                    // downgraded instead so it cannot be edited without a lock.
                    TryToDowngradeDoc(doc);
                    drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudNotLocked;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.CloudNotLocked);
                    EventNotifier.Instance.RaiseDesktopConnectorError(dcAvailability);
                    return;
                }

                if (Drive.Contains(filepath))
                {
                    //2 Lock the drawing 
                    lockDocsFile(filepath, doc, syncLockOption == SyncLockOption.Enable);
                    return;
                }
                else
                {
                    drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMe;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.CloudLockByMe);
                    return;
                }
            }
            else
            {
                drawingMap[filepath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.LocalFile;
                EventNotifier.Instance.RaiseFileLockStateChanged(filepath, FileLockState.LocalFile);
            }
        }

        //
        // Summary:
        //     Lock the Autodesk Docs drawing file, or if it is locked already, download/sync file.
        //
        // 1. If it is locked by current user, and UnlockOnReload is TRUE, try to find a version to download in pool. If acquired,
        //   download the cloud file. Or if not, the drawing will keep on the un-downloaded version and be locked. If we were transitioning
        //   between cloud files locked by the same user, then we were also going to unlock on reload, and so downgrade possibilities become
        //   invalid because it shoud have reach a final status.
        //   Otherwise, the file has been checked out, Show a message "The file is checked out by you on XX(time) at XXX(locaiton)" on Bluebox,
        //   and the drawing will be still locked.
        //
        // 2. If it is locked by other user, and UnlockOnReload is TRUE, try to find a version to download in pool. If acquired,
        //   download the cloud file. Or if not, the drawing will keep on the un-downloaded version and be locked.
        //   Otherwise, the file has been checked out, Show a message "The file is checked out by Other user(s) and at XXX(time) / XXX(location)" on Bluebox,
        //   and the drawing will be locked.
        //
        // 3. If the file is not locked, then request to lock it. If success, download the cloud file.
        //   if fails, the drawing will be locked, and still keep on the local version. Show a message: "Error: Unable to check out the file from cloud."
        private static void lockDocsFile(string filePath, Document doc, bool syncLockEnabled)
        {
            if (isDCDocSupportEnabled)
            {
                return;
            }

            // Read before LockFile and before FileLockLogger.LockFile records the lock. LockByMe
            // with an earlier log entry means this session already held the lock, while LockByMe
            // without one means it is held from another location.
            bool lockLogged = FileLockLogger.IsFileLocked(filePath);
            var (lockResult, lockedUser, lockedTime) = Drive.LockFile(filePath, syncLockEnabled);
            switch (lockResult)
            {
                case DesktopConnectorDrive.LockFileResult.Success:
                    FileLockLogger.LockFile(filePath);
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMe;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByMe);
                    break;
                case DesktopConnectorDrive.LockFileResult.LockByMe:
                    // The lock is not logged here: one held from another location stays theirs, and
                    // the next call reports it the same way.
                    if (lockLogged)
                    { // nothing changed, the file is already locked by me
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMe;
                        EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByMe);
                    }
                    else
                    {
                        drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMeOnOtherLocation;
                        EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByMeOnOtherLocation, lockedUser, lockedTime);
                    }
                    break;
                case DesktopConnectorDrive.LockFileResult.LockByOthers:
                    TryToDowngradeDoc(doc);
                //have to update with the new messages
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByOthers;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByOthers, lockedUser, lockedTime);
                    break;
                case DesktopConnectorDrive.LockFileResult.Fail:
                    TryToDowngradeDoc(doc);
                //have to update with the new messages
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockFail;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockFail);
                    break;
                // No state is recorded, so unlockCloudDrawing later returns at the map check for
                // this file.
                case DesktopConnectorDrive.LockFileResult.None:
                    // Nothing returned for File Locking
                    break;
                default:
                    // The error is only reported. No map entry is written, so a later unlock does
                    // nothing for the file.
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockError);
                    break;
            }
        }


        //
        // Summary:
        //     Lock the Autodesk Docs drawing file, or if it is locked already, download/sync file.
        //
        // 1. If it is locked by current user, and UnlockOnReload is TRUE, try to find a version to download in pool. If acquired,
        //   download the cloud file. Or if not, the drawing will keep on the un-downloaded version and be locked. If we were transitioning
        //   between cloud files locked by the same user, then we were also going to unlock on reload, and so downgrade possibilities become
        //   invalid because it shoud have reach a final status.
        //   Otherwise, the file has been checked out, Show a message "The file is checked out by you on XX(time) at XXX(locaiton)" on Bluebox,
        //   and the drawing will be still locked.
        //
        // 2. If it is locked by other user, and UnlockOnReload is TRUE, try to find a version to download in pool. If acquired,
        //   download the cloud file. Or if not, the drawing will keep on the un-downloaded version and be locked.
        //   Otherwise, the file has been checked out, Show a message "The file is checked out by Other user(s) and at XXX(time) / XXX(location)" on Bluebox,
        //   and the drawing will be locked.
        //
        // 3. If the file is not locked, then request to lock it. If success, download the cloud file.
        //   if fails, the drawing will be locked, and still keep on the local version. Show a message: "Error: Unable to check out the file from cloud."
        //
        private static void lockDocsFile(FileOperationsEventArgs e, bool syncLockEnabled)
        {
            // This overload runs before the open, when Docs support is on. It rejects an open with
            // a veto, where the other overload downgrades a document that is already open.
            if (!isDCDocSupportEnabled)
            {
                return;
            }

            string filePath = e.FilePath;

            bool lockLogged = FileLockLogger.IsFileLocked(filePath);
            var (lockResult, lockedUser, lockedTime) = Drive.LockFile(filePath, syncLockEnabled);
            switch (lockResult)
            {
                case DesktopConnectorDrive.LockFileResult.Success:
                    FileLockLogger.LockFile(filePath);
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMe;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByMe);
                    break;
                case DesktopConnectorDrive.LockFileResult.LockByMe:
                    // A lock this session already logged needs no change. The earlier map entry
                    // stays and the open goes on.
                    if (lockLogged)
                    {
                    }
                    else
                    {
                        drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByMeOnOtherLocation;
                        EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByMeOnOtherLocation, lockedUser, lockedTime);
                        // The user holds the lock from another location, so opening here for edit
                        // is refused.
                        e.Veto();
                    }
                    break;
                case DesktopConnectorDrive.LockFileResult.LockByOthers:
                    e.Veto();
                //have to update with the new messages
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockByOthers;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockByOthers, lockedUser, lockedTime);
                    break;
                case DesktopConnectorDrive.LockFileResult.Fail:
                    e.Veto();
                //have to update with the new messages
                    drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] = FileLockState.CloudLockFail;
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockFail);
                    break;
                case DesktopConnectorDrive.LockFileResult.None:
                    // Nothing returned for File Locking
                    break;
                default:
                    EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudLockError);
                    break;
            }
        }

        private static void unlockCloudDrawing(string filePath,
                                               bool isReadOnly,
                                               bool drawingModified = true,
                                               bool ignoreUnlockRespectModified = false)
        {
            //The file is opened before, but not certain by my self.
            if (!drawingMap.ContainsKey(filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return;
            }

            //It is not locked by my self
            if (drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] != FileLockState.CloudLockByMe)
            {
                //If it is locked or unlocked by others or locked error,initally means it is a external reference link. 
                if (drawingMap[filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture)] != FileLockState.LocalFile)
                {
                    List<string> files = new List<string>();
                    files.Add(filePath);
                    Drive.FilesClosedWithinRunningProcess(files);
                }
                //Remove the file from the drawingMap
                drawingMap.Remove(filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture));
                return;
            }

            // Files locked by me keep their lock and map entry when all sync and lock work is
            // disabled.
            if (syncLockOption == SyncLockOption.DisableAll)
            {
                return;
            }

            //The drawing has been locked, then check the file if it is read only or not.
            if (isReadOnly && isDCDocSupportEnabled)
            {
                return;
            }

            //Is in the list of saving process, so do not unlock the drawing.
            if (pathsBeingSaved.Contains(filePath))
            {
                return;
            }

            if (DesktopConnectorInterop.DesktopConnectorDrive.IsFileInDrives(filePath))
            {
                CollaborationUtils.ReturnCode dcAvailability = Drive.GetAvailability();
                //DP: if the drive is not available, post info to EventNotifier and return
                if (dcAvailability != CollaborationUtils.ReturnCode.Success)
                {
                    EventNotifier.Instance.RaiseDesktopConnectorError(dcAvailability);
                    return;
                }
                if (Drive.Contains(filePath))
                {
                    // Keep-alive applies only when the option is Enable. DisableQueueSyncAndLock
                    // unlocks without it.
                    bool keepAliveLocked = (syncLockOption == SyncLockOption.Enable);
                    //DP: failed files are handled in the drive
                    bool bRespectModified = ((drawingModified) ||
                                            (!unlockRespectModified && !ignoreUnlockRespectModified));
                    // The map entry and the log entry are cleared only when the drive reports
                    // success. On failure the file stays recorded as locked by me, so a later
                    // close retries.
                    if (Drive.UnLockFile(filePath, keepAliveLocked, bRespectModified))
                    {
                        FileLockLogger.UnlockFile(filePath);
                        drawingMap.Remove(filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture));
                        EventNotifier.Instance.RaiseFileLockStateChanged(filePath, FileLockState.CloudUnLock);
                    }
                }
            }
        }

        //After SaveComplete, closed the drawing, and the drawing will be destroyed in here.
        private static void DocumentManager_DocumentDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (!Entitlement.Instance.Check())
            {
                return;
            }

            string filePath = e.FileName;
            // A file that no longer exists on disk is skipped, including untitled drawings.
            if (!File.Exists(filePath))
            {
                return;
            }

            // True when no remaining open document has this file for edit, with the name compared
            // case-insensitively, or when DocumentManager is null. A read-only copy still open
            // does not prevent the unlock.
            bool ownerClosed = Application.DocumentManager?.Cast<Document>().Where(i => { return i != null && i.Database != null; }).Any(i => string.Equals(i.Database.Filename, filePath, StringComparison.OrdinalIgnoreCase) && !i.IsReadOnly) != true;
            if (!ownerClosed)
            {
                return;
            }

            // A drawing marked by DocumentToBeDestroyed, or reported by IsBreakDown, is treated as
            // modified for the unlock, and its tracking entry is cleared.
            bool changeStatus = modifiedCloudDwgData.IsTobeDestroyed(filePath) ||
                                modifiedCloudDwgData.IsBreakDown(filePath);
            if (changeStatus)
            {
                modifiedCloudDwgData.Remove(filePath);
            }

            // With Docs support on, unlocking is done by FileOperations_FileHasClosed instead.
            if (!isDCDocSupportEnabled)
            {
                unlockCloudDrawing(filePath, false, changeStatus);
            }
        }

        private static List<string> GetDependencyFiles(Database db)
        {
            return Proxy.Instance.GetReferenceFiles(db);
        }

        /// <summary>
        /// Get the root folder of current account.
        /// </summary>
        /// <returns></returns>
        ///     CollaborationUtils.ReturnCode.ExeNotFound:                         DC Tool not installed
        ///         NOT_INSTALLED
        ///         BadFilePath
        ///     CollaborationUtils.ReturnCode.MultiProcessesConflict:              DC Tool installed but unexpected process number
        ///         SERVICE_NOT_FOUND
        ///         SERVICE_IS_STOPPED
        ///         MutilPlatformSvc
        ///         MultipleSvc
        ///     CollaborationUtils.ReturnCode.NoDrivePath:                         DC Tool installed but no drive path returned
        ///         FUSE_NO_ACCESS_TO_DRIVE
        ///     CollaborationUtils.ReturnCode.ServiceOffline:                      DC Tool installed but NotStartupMode
        ///         DRIVE_STATUS,1
        ///     CollaborationUtils.ReturnCode.InvalidSecondaryField
        ///         DRIVE_STATUS,2 or DRIVE_STATUS invalid
        ///         SERVICE_STATUS_INVALID
        ///         SERVICE_STATUS_DEACTIVED
        ///     CollaborationUtils.ReturnCode.FolderNotFoundInDrivePath:           DC Tool installed but specific folder not found
        ///         FUSE_CANT_ACCESS_DRIVE
        ///         DRIVER_NOT_INSTALLED_MM
        ///         DRIVER_NOT_INSTALLED
        ///         FUSE_UTILITY_MISSING
        ///     CollaborationUtils.ReturnCode.BlockedUpgradedVersion
        ///     CollaborationUtils.ReturnCode.RequireUpgraded
        ///     CollaborationUtils.ReturnCode.SuggestedUpgrade
        ///     CollaborationUtils.ReturnCode.DriveNotMountedOnStartup
        ///         NOT_RUN_ON_STARTUP
        ///         FUSE_DRIVE_MOUNT_FAIL
        ///         DRIVE_STATUS,4
        ///         DRIVE_STATUS,0
        /// - The return folder path may be empty.
        private static (CollaborationUtils.ReturnCode, string) GetRootFolder()
        {
            string strDocsFolder = string.Empty;
            // The returned code is always the availability result, even when the folder comes from
            // the registry fallback. A non-Success code together with a folder path is therefore
            // possible.
            CollaborationUtils.ReturnCode code = Drive.GetAvailability();
            if (code == CollaborationUtils.ReturnCode.Success)
            {
                strDocsFolder = Drive.WorkspaceRoot;
            }
            if (string.IsNullOrEmpty(strDocsFolder))
            {
                strDocsFolder = RegistryUtils.GetRootFolder();
            }

            //if mapping isn't found, prompt not to login failure
            if (string.IsNullOrEmpty(strDocsFolder))
            {
                CollaborationUtils.Logger.Instance.Log(CollaborationUtils.LogType.Information, "You should login to Desktop Connector first to access Autodesk Docs folder.");
            }

            return (code, strDocsFolder);
        }

        private static void AddFolderToCommonDialogs()
        {
            try
            {
                CollaborationUtils.ReturnCode code;
                string strDocsFolder;
                (code, strDocsFolder) = GetRootFolder();
                //sometimes we get strDocsFolder as null or empty; 
                //after the MAC DC folder issue, AHC returns DocsFolder as Null or empty often.
                if (string.IsNullOrEmpty(strDocsFolder) || !Directory.Exists(strDocsFolder))
                {
                    return;
                }
                //Only adpsrv when return success will return the correct docs folder
                //Other may change the folder from existing to new one, that will make favorites not very useful.
                if (code == CollaborationUtils.ReturnCode.Success)
                {
                    using (RegistryKey regKeyProfile = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(
                                                                    string.Format("{0}\\Profiles", HostApplicationServices.Current.UserRegistryProductRootKey)))
                    {
                        if (null == regKeyProfile)
                            return;

                        string[] profileNames = regKeyProfile.GetSubKeyNames();
                        foreach (string profileName in profileNames)
                        {
                            // A failure in one profile is swallowed so the other profiles are
                            // still processed.
                            try
                            {
                                RegistryKey AllAnavDialogsKey = regKeyProfile.OpenSubKey(
                                                                        string.Format("{0}\\Dialogs\\AllAnavDialogs", profileName), true);
                                {
                                    if (null == AllAnavDialogsKey)
                                        continue;
                                    // Favorites are the values PlacesOrder0 to PlacesOrder99. Each
                                    // one has matching Display and Ext values.
                                    IEnumerable<int> dialogCookies = Enumerable.Range(0, 100);
                                    string[] valueNames = AllAnavDialogsKey.GetValueNames();
                                    IEnumerable<string> existKeys = dialogCookies.Select(i => string.Format("PlacesOrder{0}", i)).Where(i => valueNames.Contains(i));

                                    //The folder is already in the favorites
                                    if (existKeys.Any(i => (string)AllAnavDialogsKey.GetValue(i) == strDocsFolder))
                                    {
                                        continue;
                                    }
                                    //Find free cookie
                                    int j = 0;
                                    for (j = 0; j < 100; j++)
                                    {
                                        string placeOrderKeyJ = string.Format("PlacesOrder{0}", j);

                                        //Not all keys are left behind after a crash or some other cause, we need to check for that
                                        if (!existKeys.Contains(placeOrderKeyJ))
                                            break;

                                        //Also the value could be left behind empty
                                        string orderValueJ = AllAnavDialogsKey.GetValue(placeOrderKeyJ) as string;
                                        if (string.IsNullOrEmpty(orderValueJ))
                                            break;
                                    }

                                    //Enough room
                                    if (j < 100)
                                    {
                                        AllAnavDialogsKey.SetValue(string.Format("PlacesOrder{0}", j), strDocsFolder);
                                        AllAnavDialogsKey.SetValue(string.Format("PlacesOrder{0}Display", j), "Autodesk Docs");
                                        AllAnavDialogsKey.SetValue(string.Format("PlacesOrder{0}Ext", j), "");
                                    }
                                }
                            }
                            catch
                            { //registry key may not exist, no prob we still got the rest
                            }
                        }
                    }
                }
                else
                {
                    //Remove it from registry
                    using (RegistryKey regKeyProfile = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(
                                                                    string.Format("{0}\\Profiles", HostApplicationServices.Current.UserRegistryProductRootKey)))
                    {
                        if (null == regKeyProfile)
                            return;

                        string[] profileNames = regKeyProfile.GetSubKeyNames();
                        foreach (string profileName in profileNames)
                        {
                            try
                            {
                                RegistryKey AllAnavDialogsKey = regKeyProfile.OpenSubKey(
                                                                        string.Format("{0}\\Dialogs\\AllAnavDialogs", profileName), true);
                                {
                                    if (null == AllAnavDialogsKey)
                                        continue;

                                    IEnumerable<int> dialogCookies = Enumerable.Range(0, 100);
                                    string[] valueNames = AllAnavDialogsKey.GetValueNames();
                                    IEnumerable<string> existKeys = dialogCookies.Select(i => string.Format("PlacesOrder{0}", i)).Where(i => valueNames.Contains(i));
                                    if (!existKeys.Any(i => (string)AllAnavDialogsKey.GetValue(i) == strDocsFolder))
                                    {
                                        continue;
                                    }
                                    string strDocsFolderKey = existKeys.First(i => (string)AllAnavDialogsKey.GetValue(i) == strDocsFolder);
                                    // Gives the slot number. For example, PlacesOrder7 gives 7.
                                    int index = int.Parse(strDocsFolderKey.Replace("PlacesOrder", ""));
                                    //delete the key
                                    string key_increment = string.Format("PlacesOrder{0}", index);
                                    if (valueNames.Contains(key_increment))
                                    {
                                        AllAnavDialogsKey.DeleteValue(key_increment);
                                    }
                                    string key_increment_display = string.Format("PlacesOrder{0}Display", index);
                                    if (valueNames.Contains(key_increment_display))
                                    {
                                        AllAnavDialogsKey.DeleteValue(key_increment_display);
                                    }
                                    string key_increment_ext = string.Format("PlacesOrder{0}Ext", index);
                                    if (valueNames.Contains(key_increment_ext))
                                    {
                                        AllAnavDialogsKey.DeleteValue(key_increment_ext);
                                    }

                                    // Later entries are moved down one slot to close the gap,
                                    // stopping at the first slot that does not exist. valueNames
                                    // was read before the deletions, so the checks refer to the
                                    // original set of names.
                                    for (int j = index + 1; j < 100; j++)
                                    {
                                        key_increment = string.Format("PlacesOrder{0}", j);
                                        // The loop stops at the first missing PlacesOrder value,
                                        // so Display or Ext values past a gap are not moved.
                                        if (!valueNames.Contains(key_increment))
                                        {
                                            break;
                                        }
                                        if (valueNames.Contains(key_increment))
                                        {
                                            AllAnavDialogsKey.SetValue(string.Format("PlacesOrder{0}", j - 1), AllAnavDialogsKey.GetValue(key_increment));
                                            AllAnavDialogsKey.DeleteValue(key_increment);
                                        }
                                        key_increment_display = string.Format("PlacesOrder{0}Display", j);
                                        if (valueNames.Contains(key_increment_display))
                                        {
                                            AllAnavDialogsKey.SetValue(string.Format("PlacesOrder{0}Display", j - 1), AllAnavDialogsKey.GetValue(key_increment_display));
                                            AllAnavDialogsKey.DeleteValue(key_increment_display);
                                        }
                                        key_increment_ext = string.Format("PlacesOrder{0}Ext", j);
                                        if (valueNames.Contains(key_increment_ext))
                                        {
                                            AllAnavDialogsKey.SetValue(string.Format("PlacesOrder{0}Ext", j - 1), AllAnavDialogsKey.GetValue(key_increment_ext));
                                            AllAnavDialogsKey.DeleteValue(key_increment_ext);
                                        }
                                    }
                                }
                            }
                            catch
                            { //registry key may not exist, no prob we still got the rest
                            }
                        }
                    }
                }
            }
            catch
            { }
        }
    }
}
