/*
 * Wraps one connector drive and runs file operations against it: locking, unlocking, lock status,
 * item lookup, sync, download, folder creation, deletion, folder listing, local state and adding
 * files. Each instance operation gets a fresh API wrapper from the factory delegate, uses it
 * inside a using block and disposes it before returning. Most operations first resolve a local
 * path to a FileItem with the protected GetFileItemByPath, then act on that item's Id. Failures
 * are turned into return values: a null, false, LockFileResult.Error or a ReturnCode. Messages go
 * to the shared logger only while the static LogEnabled flag is on. Static helpers pick a drive by
 * name or by local path, using CreateDriveInstance to choose the subclass.
 */
namespace DesktopConnectorInterop
{
    using Autodesk.DesktopConnector.API;
    using CollaborationInterop;
    using CollaborationUtils;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    /// <summary>
    /// A drive handle that holds a factory for API wrappers and a lazily resolved Drive; every
    /// virtual member can be overridden by a subclass such as DocsDrive.
    /// </summary>
    public class DesktopConnectorDrive
    {
        /// <summary>
        /// Factory invoked once per operation; each result is disposed by the calling method's
        /// using block, so no wrapper outlives a single call.
        /// </summary>
        protected readonly DesktopConnectorWrapperDelegate getDesktopConnectorWrapper;
        /// <summary>
        /// Cached drive; the Drive getter fills it on first use and keeps it only once a lookup
        /// returns non-null.
        /// </summary>
        protected Drive _drive;
        /// <summary>
        /// Signature of the wrapper factory, so a caller can supply its own way of producing
        /// wrappers.
        /// </summary>
        public delegate DesktopConnectorApiWrapper DesktopConnectorWrapperDelegate();

        /// <summary>
        /// Uses the default factory. DriveType keeps its default value here unless a subclass sets
        /// it, and the Drive getter looks the drive up by that value.
        /// </summary>
        public DesktopConnectorDrive()
        {
            this.getDesktopConnectorWrapper = () => { return new DesktopConnectorApiWrapper(); };
        }

        /// <summary>
        /// Uses the caller's factory for every operation. The delegate is not checked, so a null
        /// one fails on first use.
        /// </summary>
        public DesktopConnectorDrive(DesktopConnectorWrapperDelegate wrapperDelegate)
        {
            this.getDesktopConnectorWrapper = wrapperDelegate;
        }

        /// <summary>
        /// This constructor uses the default wrapper factory for getDesktopConnectorWrapper; the
        /// Drive getter does not invoke it while _drive is set.
        /// </summary>
        public DesktopConnectorDrive(Drive drive)
        {
            this.getDesktopConnectorWrapper = () => { return new DesktopConnectorApiWrapper(); };
            // The API reports the drive type as a description string; it is mapped back to the
            // DriveType enum before Drive is set.
            this.DriveType = ExtensionUtils.Desc2DriveType(drive.DriveType);
            this.Drive = drive;
        }

        /// <summary>
        /// Static, so one switch covers every instance and subclass. Only this class and subclasses
        /// can read it, through Log.
        /// </summary>
        public static bool LogEnabled
        {
            protected get; set;
        }

        public DriveType DriveType
        {
            get; protected set;
        }

        /// <summary>
        /// Empty string rather than null when no drive can be resolved. Each read goes through the
        /// Drive getter, which may call the API if nothing is cached yet.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return this.Drive == null ? string.Empty : this.Drive.Name;
            }
        }

        /// <summary>
        /// Local folder the drive maps to, or empty when unresolved. Contains treats an empty root
        /// as containing nothing.
        /// </summary>
        public virtual string WorkspaceRoot
        {
            get
            {
                return this.Drive == null ? string.Empty : this.Drive.WorkspaceLocation;
            }
        }

        /// <summary>
        /// Lazy lookup by DriveType. If GetDrive throws, the error is logged and null is returned,
        /// and _drive stays null so the next read tries again with a new wrapper.
        /// </summary>
        public Drive Drive
        {
            get
            {
                if (this._drive == null)
                {
                    using (var wrapper = getDesktopConnectorWrapper.Invoke())
                    {
                        try
                        {
                            this._drive = wrapper.GetDrive(this.DriveType);
                        }
                        catch (Exception ex)
                        {
                            LogError(ex.Message);
                        }
                    }
                }
                return this._drive;
            }
            protected set
            {
                this._drive = value;
            }
        }

        /// <summary>
        /// Picks the subclass from the drive's type string. A drive whose type equals the BIMDocs
        /// description becomes a DocsDrive; every other drive becomes a base DesktopConnectorDrive;
        /// a null drive gives null.
        /// </summary>
        protected static DesktopConnectorDrive CreateDriveInstance(Drive drive)
        {
            if (drive == null)
            {
                return null;
            }

            if (drive.DriveType.Equals(ExtensionUtils.GetDescription<DriveType>(DriveType.BIMDocs)))
            {
                return new DocsDrive(drive);
            }
            else
            {
                return new DesktopConnectorDrive(drive);
            }

        }
        /// <summary>
        /// Returns the first drive whose Name matches case-insensitively, or null when none matches
        /// or the API throws. The exception is logged, not rethrown.
        /// </summary>
        public static DesktopConnectorDrive GetDriveByName(string driveName)
        {
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                DesktopConnectorDrive drive = null;
                try
                {
                    var d = wrapper.GetDrives().FirstOrDefault(m => string.Equals(driveName, m.Name, StringComparison.OrdinalIgnoreCase));
                    drive = CreateDriveInstance(d);
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }

                return drive;
            }
        }

        /// <summary>
        /// Picks the first drive whose WorkspaceLocation is a case-insensitive prefix of filePath.
        /// For example, "C:\Work\a.dwg" matches a drive rooted at "c:\work". The order of GetDrives
        /// decides which match wins.
        /// </summary>
        public static DesktopConnectorDrive GetDriveByLocalPath(string filePath)
        {
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                DesktopConnectorDrive drive = null;
                try
                {
                    var d = wrapper.GetDrives().FirstOrDefault(m => filePath.ToLower(CultureInfo.InvariantCulture).StartsWith(m.WorkspaceLocation.ToLower(CultureInfo.InvariantCulture)));
                    drive = CreateDriveInstance(d);
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }

                return drive;
            }
        }

        /// <summary>
        /// Asks the wrapper's static AreFilesInWorkspace about one path and reads that path's
        /// entry. Any exception, including a missing key in the result, is logged and gives false.
        /// </summary>
        public static bool IsFileInDrives(string filePath)
        {
            bool isInDrives = false;
            try
            {
                IDictionary<string, bool> results = DesktopConnectorApiWrapper.AreFilesInWorkspace(new[] { filePath });
                isInDrives = results[filePath];
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            }

            return isInDrives;
        }

        /// <summary>
        /// GetAvailability signals trouble by throwing. Success is returned unless a
        /// DesktopConnectorException carries a code; other exception types reach the caller.
        /// </summary>
        public virtual ReturnCode GetAvailability ()
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var code = ReturnCode.Success;
                try
                {
                    wrapper.GetAvailability();
                }
                catch (DesktopConnectorException ex)
                {
                    code = ex.Code;
                    LogError(ex.Message);
                }

                return code;
            }
        }

        /// <summary>
        /// Reports each path on a single shared wrapper. A failure for one path is logged and the
        /// loop goes on with the rest.
        /// </summary>
        public virtual void FilesClosedWithinRunningProcess (List<string> filePaths)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                foreach (var filePath in filePaths)
                {
                    try
                    {
                        wrapper.FileClosedWithinRunningProcess(filePath);
                    }
                    catch (Exception ex)
                    {
                        LogError(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Case-insensitive prefix test against WorkspaceRoot. It is false when the root is empty,
        /// and also when filePath is null, because the NullReferenceException is caught and logged.
        /// </summary>
        public virtual bool Contains(string filePath)
        {
            bool contained = false;
            try
            {
                contained = !string.IsNullOrEmpty(this.WorkspaceRoot) && filePath.ToLower(CultureInfo.InvariantCulture).StartsWith(this.WorkspaceRoot.ToLower(CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            }

            return contained;
        }

        /// <summary>
        /// Thrown inside LockFile when a path resolves to no item; LockFile's own catch turns it
        /// into LockFileResult.Error.
        /// </summary>
        [Serializable]
        public class InvalidPathException : Exception
        {
            public InvalidPathException()
            {
            }
        }

        /// <summary>
        /// Thrown by LockFile's status reader when no lock status is returned; it ends up as
        /// LockFileResult.Error.
        /// </summary>
        [Serializable]
        public class InvalidLockStatusException : Exception
        {
            public InvalidLockStatusException()
            {
            }
        }
        /// <summary>
        /// Hook with no body here. LockFile and UnLockFile call it once the item is resolved,
        /// before any lock work, so an override can add attributes to the waypoint.
        /// </summary>
        protected virtual void AddWaypointFileAttribute(PrirorioWaypoint waypoint, DesktopConnectorApiWrapper wrapper, FileItem fileItem, string filePath)
        {
        }

        /// <summary>
        /// None means no branch decided an outcome, for example an item not on the server with
        /// syncLockEnabled false.
        /// </summary>
        public enum LockFileResult
        {
            None,
            Success,
            LockByMe,
            LockByOthers,
            Fail,
            Error
        }
        /// <summary>
        /// Returns the outcome, the lock owner and the lock time. The owner stays "" and the time
        /// stays the current UTC time unless a lock status was read. Any exception yields Error,
        /// and the waypoint is always marked reached in the finally block.
        /// </summary>
        public virtual (LockFileResult, string, DateTime) LockFile(string filePath, bool syncLockEnabled)
        {
            var lockFileResult = LockFileResult.None;
            var lockOwner = "";
            var lockTime = DateTime.UtcNow;
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var waypoint = new PrirorioWaypoint(WaypointNames.LockFile);
                try
                {
                    var fileItem = this.GetFileItemByPath(wrapper, filePath);
                    if (fileItem == null)
                    {
                        throw new InvalidPathException();
                    }

                    this.AddWaypointFileAttribute(waypoint, wrapper, fileItem, filePath);

                    // An item not yet on the server has no server lock to take. With
                    // syncLockEnabled it is only queued for sync with the lock flag set and
                    // counted as Success; otherwise the result stays None.
                    if (!fileItem.IsOnServer)
                    {
                        if (syncLockEnabled)
                        {
                            wrapper.QueueSyncAndSetLockStatus(fileItem.Id, true);
                            waypoint.addAttribute(WaypointAttributes.LockSuccess, true);
                            lockFileResult = LockFileResult.Success;
                        }
                    }
                    else
                    {
                        // Reads the status, records it on the waypoint and copies the owner and
                        // time into the tuple fields. The lambda is reused so a refresh after a
                        // failed lock updates the same outputs.
                        Func<FileLockStatus> getState = () =>
                        {
                            var lockStatus = this.GetFileLockStatus(wrapper, fileItem.Id);
                            waypoint.addAttribute(WaypointAttributes.GetLockStatus, lockStatus != null);

                            if (lockStatus == null)
                            {
                                throw new InvalidLockStatusException();
                            }

                            lockOwner = lockStatus.LockOwner;
                            lockTime = lockStatus.LockTime;

                            waypoint.addAttribute(WaypointAttributes.LockStatus, lockStatus.State.ToString());
                            var canLock = lockStatus.CanLock == FeatureAvailability.Available;
                            waypoint.addAttribute(WaypointAttributes.CanLock, canLock);

                            if (!canLock)
                            {
                                waypoint.addAttribute(WaypointAttributes.CantLockReason, lockStatus.State.ToString());
                            }
                            return lockStatus;
                        };


                        // Trace: when CanLock is Available and the state is Unlocked, a successful
                        // LockFile gives Success, and the stale status keeps CanLock Available, so
                        // the switch below is skipped. A failed LockFile syncs and re-reads; if
                        // CanLock is still Available the result stays None, otherwise the switch
                        // classifies the new state. When CanLock is Available but the state is not
                        // Unlocked, nothing sets a result and None is returned.
                        var lockStatus = getState();
                        // you can try to lock
                        if (lockStatus.CanLock == FeatureAvailability.Available)
                        {
                            // state is unlocked and you can try to acquire lock
                            if (lockStatus.State == LockState.Unlocked)
                            {
                                // You can lock file
                                if (wrapper.LockFile(fileItem.Id))
                                {
                                    // The extra queued sync after a lock happens only when the
                                    // doc-support flag is off and sync-lock is on.
                                    if (CloudCollaboration.isDCDocSupportEnabled == false)
                                    {
                                        if (syncLockEnabled)
                                        {
                                            wrapper.QueueSyncAndSetLockStatus(fileItem.Id, true);
                                        }
                                    }
                                    waypoint.addAttribute(WaypointAttributes.LockSuccess, true);
                                    lockFileResult = LockFileResult.Success;
                                }
                                else
                                {
                                    // Sync to refresh latest status
                                    wrapper.SyncFiles(new[] { fileItem.Id });
                                    lockStatus = getState();
                                }
                            }
                        }
                        // you can't try to lock
                        if (lockStatus.CanLock != FeatureAvailability.Available)
                        {
                            // Classifies why locking is not possible: held by the caller, held by
                            // someone else, states counted as Fail, and any other state counted as
                            // Error.
                            switch (lockStatus.State)
                            {
                                // lock state is owned by you
                                case LockState.LockedByCallingUser:
                                    // A lock already held by the caller is LockByMe whatever
                                    // syncLockEnabled; only the queued sync needs it.
                                    if (syncLockEnabled)
                                    {
                                        // LockSuccess is recorded only when the sync is actually
                                        // queued; otherwise the result is still LockByMe.
                                        if (CloudCollaboration.isDCDocSupportEnabled == false)
                                        {
                                            wrapper.QueueSyncAndSetLockStatus(fileItem.Id, true);
                                            waypoint.addAttribute(WaypointAttributes.LockSuccess, true);
                                        }
                                    }
                                    lockFileResult = LockFileResult.LockByMe;
                                    break;

                                case LockState.LockedByOtherUser:
                                    {
                                        waypoint.addAttribute(WaypointAttributes.ReadOnly, true);
                                        lockFileResult = LockFileResult.LockByOthers;
                                        break;
                                    }
                                case LockState.Unlocked:
                                case LockState.Inconsistent:
                                case LockState.Unknown:
                                    {
                                        lockFileResult = LockFileResult.Fail;
                                        break;
                                    }

                                default:
                                    {
                                        lockFileResult = LockFileResult.Error;
                                        break;
                                    }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    lockFileResult = LockFileResult.Error;
                    LogError(ex.Message);
                }
                finally
                {
                    waypoint.reached();
                }
            }
            return (lockFileResult, lockOwner, lockTime);
        }

        /// <summary>
        /// Returns true only when an unlock was issued or queued. A path that resolves to no item,
        /// an item on the server not locked by the caller, or an exception all give false.
        /// </summary>
        public virtual bool UnLockFile(string filePath, bool syncLockEnabled, bool syncModifiedDrawing)
        {
            var unlocked = false;

            var waypoint = new PrirorioWaypoint(WaypointNames.UnlockFile);

            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                try
                {
                    // Tells the connector the file is closed before unlocking. This runs first and
                    // on its own, so its failure cannot stop the unlock attempt.
                    wrapper.FileClosedWithinRunningProcess(filePath);
                }
                catch (Exception)
                {
                    // Not important, don't log
                }

                try
                {
                    var fileItem = this.GetFileItemByPath(wrapper, filePath);
                    if (fileItem != null)
                    {
                        this.AddWaypointFileAttribute(waypoint, wrapper, fileItem, filePath);
                        // As in LockFile, an item that exists only locally is just queued with the
                        // lock flag cleared, and only when syncLockEnabled is true.
                        if (!fileItem.IsOnServer)
                        {
                            if (syncLockEnabled)
                            {
                                wrapper.QueueSyncAndSetLockStatus(fileItem.Id, false);
                                waypoint.addAttribute(WaypointAttributes.UnlockSuccess, true);
                                unlocked = true;
                            }
                        }
                        else
                        {
                            var lockStatus = this.GetFileLockStatus(wrapper, fileItem.Id);
                            // The lock is released only when the caller owns it. When both
                            // syncLockEnabled and syncModifiedDrawing are true, the release is
                            // queued together with the sync; otherwise the file is unlocked
                            // directly.
                            if (lockStatus != null && lockStatus.State == LockState.LockedByCallingUser)
                            {
                                if (syncLockEnabled && syncModifiedDrawing)
                                {
                                    wrapper.QueueSyncAndSetLockStatus(fileItem.Id, false);
                                }
                                else
                                {
                                    wrapper.UnlockFile(fileItem.Id);
                                }
                                waypoint.addAttribute(WaypointAttributes.UnlockSuccess, true);
                                unlocked = true;

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }
                finally
                {
                    waypoint.reached();
                }
            }
            return unlocked;
        }

        /// <summary>
        /// Public form that opens its own wrapper. It returns null when the path resolves to no
        /// item or when any exception is logged.
        /// </summary>
        public virtual FileLockStatus GetFileLockStatus(string filePath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                FileLockStatus fileLockStatus = null;
                try
                {
                    var fileItem = this.GetFileItemByPath(wrapper, filePath);
                    if (fileItem != null)
                    {
                        fileLockStatus = this.GetFileLockStatus(wrapper, fileItem.Id);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }

                return fileLockStatus;
            }
        }

        /// <summary>
        /// Wraps the raw API status in FileLockStatus. It runs on the caller's wrapper and does not
        /// catch, so callers handle failures.
        /// </summary>
        protected virtual FileLockStatus GetFileLockStatus(DesktopConnectorApiWrapper wrapper, ItemId itemId)
        {
            var lockStatus = wrapper.GetLockStatus(itemId);
            return new FileLockStatus(lockStatus);
        }

        /// <summary>
        /// Public form of the path lookup with its own wrapper. Exceptions are logged and give
        /// null.
        /// </summary>
        public virtual FileItem GetFileItemByPath(string localFullPath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                FileItem fileItem = null;
                try
                {
                    fileItem = this.GetFileItemByPath(wrapper, localFullPath);
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }
                return fileItem;
            }
        }

        /// <summary>
        /// Queries a single path and takes the first entry whose Result is Success. It returns null
        /// when there is no successful entry and does not catch exceptions.
        /// </summary>
        protected virtual FileItem GetFileItemByPath(DesktopConnectorApiWrapper wrapper, string localFullPath)
        {
            FileItem fileItem = null;
            var result = wrapper.GetItemsByWorkspacePaths(new[] { localFullPath });
            foreach (var item in result)
            {
                if (item.Result == Result.Success)
                {
                    fileItem = new FileItem(item.Item);
                    break;
                }
            }
            return fileItem;
        }

        /// <summary>
        /// Only ApiException is caught and logged, which gives false. Other exceptions reach the
        /// caller.
        /// </summary>
        public virtual bool SyncOnNextOpen(string filename)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var isSucceed = false;
                try
                {
                    isSucceed = wrapper.SyncOnNextOpen(new[] { filename });
                }
                catch (ApiException ex)
                {
                    LogError(ex.Message);
                }

                return isSucceed;
            }
        }

        /// <summary>
        /// ExecuteCommand returning false maps to ErrorGettingLatest. A DesktopConnectorException
        /// supplies its own code instead.
        /// </summary>
        public virtual ReturnCode SynchronizeItem(string itemPath)
        {
            var code = ReturnCode.None;
            try
            {
                code = this.ExecuteCommand(itemPath, CommandId.Synchronize) ? ReturnCode.Success : ReturnCode.ErrorGettingLatest;
            }
            catch (DesktopConnectorException ex)
            {
                code = ex.Code;
                LogError(ex.Message);
            }

            return code;
        }
        /// <summary>
        /// Same pattern as SynchronizeItem, with ErrorDownloadingFile as the false case.
        /// </summary>
        public virtual ReturnCode DownloadItem(string itemPath)
        {
            var code = ReturnCode.None;
            try
            {
                code = this.ExecuteCommand(itemPath, CommandId.Download) ? ReturnCode.Success : ReturnCode.ErrorDownloadingFile;
            }
            catch (DesktopConnectorException ex)
            {
                code = ex.Code;
                LogError(ex.Message);
            }

            return code;
        }

        /// <summary>
        /// The command context needs the parent folder's Id and the item's Id. If either the item
        /// or its parent directory does not resolve, the method returns false without calling the
        /// API.
        /// </summary>
        protected bool ExecuteCommand(string itemPath, CommandId cmdId)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var itemObj = this.GetFileItemByPath(wrapper, itemPath);

                if (itemObj != null)
                {
                    var parentFolder = System.IO.Path.GetDirectoryName(itemPath);
                    var parentFolderObj = this.GetFileItemByPath(wrapper, parentFolder);

                    if (parentFolderObj != null)
                    {
                        var ctx = new CommandContext(parentFolderObj.Id, new[] { itemObj.Id });
                        return wrapper.ExecuteCommand(ctx, cmdId);
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// ReturnCode.None is returned without calling the API when folderItem is null or items is
        /// empty. All items go to one Download command under folderItem.
        /// </summary>
        public virtual ReturnCode DownloadItems(FileItem folderItem, List<FileItem> items)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var code = ReturnCode.None;
                try
                {
                    if (folderItem != null && items.Count > 0)
                    {
                        var ctx = new CommandContext(folderItem.Id, items.Select(m => m.Id));
                        code = wrapper.ExecuteCommand(ctx, CommandId.Download) ? ReturnCode.Success : ReturnCode.ErrorDownloadingFile;
                    }
                }
                catch (DesktopConnectorException ex)
                {
                    code = ex.Code;
                    LogError(ex.Message);
                }

                return code;
            }
        }

        /// <summary>
        /// Walks up until an existing folder is found, then creates each missing level on the way
        /// back down. Example: with only "W" existing, "W\A\B" resolves W, creates A in it, then
        /// creates B in A. Returns null if an ancestor cannot be resolved or created.
        /// </summary>
        protected virtual FileItem GetOrCreateFolder(DesktopConnectorApiWrapper wrapper, string folderPath)
        {
            var fileItem = this.GetFileItemByPath(wrapper, folderPath);
            if (fileItem == null)
            {
                var parentFileItem = this.GetOrCreateFolder(wrapper, System.IO.Path.GetDirectoryName(folderPath));
                if (parentFileItem != null)
                {
                    fileItem = wrapper.GetOrCreateFolder(parentFileItem.Id, System.IO.Path.GetFileName(folderPath));
                }
            }

            return fileItem;
        }

        /// <summary>
        /// Creation is tried only for paths that pass the Contains prefix test against the
        /// workspace root; other paths return false without calling the API.
        /// </summary>
        public virtual bool CreateFolder(string folderPath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                bool success = false;
                try
                {
                    if (this.Contains(folderPath))
                    {
                        success = this.GetOrCreateFolder(wrapper, folderPath) != null;
                    }
                }
                catch (DesktopConnectorException ex)
                {
                    LogError(ex.Message);
                }

                return success;
            }
        }

        /// <summary>
        /// ReturnCode.None means the path resolved to no item. Otherwise the result is Success, or
        /// ErrorDeletingLocalFile when DeleteItem returns false.
        /// </summary>
        public virtual ReturnCode DeleteFile(string filePath)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var code = ReturnCode.None;
                try
                {
                    var fileItem = this.GetFileItemByPath(wrapper, filePath);

                    if (fileItem != null)
                    {
                        code = wrapper.DeleteItem(fileItem.Id) ? ReturnCode.Success : ReturnCode.ErrorDeletingLocalFile;
                    }
                }
                catch (DesktopConnectorException ex)
                {
                    code = ex.Code;
                    LogError(ex.Message);
                }

                return code;
            }
        }

        /// <summary>
        /// Resolves the folder on one wrapper, then the FileItem overload opens a second wrapper
        /// for the listing. It returns null when the folder does not resolve or a
        /// DesktopConnectorException is logged.
        /// </summary>
        public virtual List<FileItem> GetFolderContent(string folder)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                List<FileItem> fileItems = null;
                try
                {
                    var folderItem = this.GetFileItemByPath(wrapper, folder);
                    if (folderItem != null)
                    {
                        fileItems = this.GetFolderContent(folderItem);
                    }
                }
                catch (DesktopConnectorException ex)
                {
                    LogError(ex.Message);
                }

                return fileItems;
            }
        }

        /// <summary>
        /// Each raw entry is wrapped in a FileItem. Only DesktopConnectorException is caught, which
        /// gives null.
        /// </summary>
        public virtual List<FileItem> GetFolderContent(FileItem item)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                List<FileItem> fileItems = null;
                try
                {
                    fileItems = wrapper.GetFolderContents(item.Id).Select(s => { return new FileItem(s); }).ToList();
                }
                catch (DesktopConnectorException ex)
                {
                    LogError(ex.Message);
                }

                return fileItems;
            }
        }

        /// <summary>
        /// Maps the item's "LocalState" property text to the enum. Example: a value of "Not cached"
        /// gives eNotCached. Any text not in the table, an unresolved path or a caught error leaves
        /// eNotApplicable.
        /// </summary>
        public virtual LocalState GetLocalState(string itemPath)
        {
            var cloudToLocalStateMapping = new Dictionary<string, LocalState>
            {
                {"Stale", LocalState.eStale},
                {"Not cached", LocalState.eNotCached},
                {"New", LocalState.eNew},
                {"Modified", LocalState.eModified},
                {"Cached", LocalState.eCached},
                {"Error", LocalState.eError},
                {"Conflict", LocalState.eConflict}
            };

            var localState = LocalState.eNotApplicable;
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                try
                {
                    var item = this.GetFileItemByPath(wrapper, itemPath);
                    if (item != null)
                    {
                        var properties = wrapper.GetProperties(new[] { item.Id }, new[] { "LocalState" });
                        // The properties call may return several entries, so the one whose
                        // RelativePath matches the item's, ignoring case, is picked.
                        var localStatePv = properties.FirstOrDefault(s => s.RelativePath.Equals(item.RelativePath, StringComparison.OrdinalIgnoreCase));
                        if (localStatePv != null)
                        {
                            var localStatePropValue = localStatePv.Value.ToString();
                            if (cloudToLocalStateMapping.ContainsKey(localStatePropValue))
                            {
                                localState = cloudToLocalStateMapping[localStatePropValue];
                            }
                        }

                    }
                }
                catch (DesktopConnectorException ex)
                {
                    LogError(ex.Message);
                }
            }

            return localState;
        }

        protected static void LogError(string message)
        {
            Log(LogType.Error, message);
        }

        /// <summary>
        /// Shared by every instance; when LogEnabled is off, messages are dropped rather than
        /// buffered.
        /// </summary>
        protected static void Log(LogType type, string message)
        {
            if (LogEnabled)
            {
                Logger.Instance.Log(type, message);
            }
        }

        /// <summary>
        /// Returns paths added and paths the API refused. Paths missing on disk appear in neither
        /// list, and both lists are empty when the parent folder cannot be resolved.
        /// </summary>
        public virtual (List<string>,List<string>) AddFile(string parentFolder, List<string> fullPathsOfFilesToAdd)
        {
            using (var wrapper = this.getDesktopConnectorWrapper.Invoke())
            {
                var filesSuccessfullyAdded = new List<string>();
                var filesFailedToAdd = new List<string>();

                try
                {
                    var parentFolderItem = GetFileItemByPath(wrapper, parentFolder);

                    // The parent's Id is read through its Item, so each link is checked before
                    // use.
                    if(parentFolderItem != null && parentFolderItem.Item != null && parentFolderItem.Item.Id != null)
                    {
                        foreach ( var fileToAdd in fullPathsOfFilesToAdd )
                        {
                            if (System.IO.File.Exists(fileToAdd))
                            {
                                if(wrapper.AddFile(parentFolderItem.Item.Id, fileToAdd))
                                {
                                    filesSuccessfullyAdded.Add(fileToAdd);
                                }
                                else
                                {
                                    filesFailedToAdd.Add(fileToAdd);
                                }
                            }
                            
                        }
                    }
                    
                }
                catch (DesktopConnectorException ex)
                {
                    // Paths processed before a DesktopConnectorException stay in their lists;
                    // paths after it are in neither list.
                    LogError(ex.Message);
                }

                return (filesSuccessfullyAdded, filesFailedToAdd);
            }
        }
    }
}
