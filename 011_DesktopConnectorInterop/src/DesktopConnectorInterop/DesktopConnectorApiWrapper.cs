/*
 * Wraps one SyncClient and exposes its drive, folder, lock, sync, command and property calls. Most
 * calls run through Call, which turns the client's ApiException into a DesktopConnectorException
 * with DesktopConnectorApiError. GetAvailability throws its own not-running code instead. The
 * instance owns the client and disposes it in Dispose, so it belongs in a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.DesktopConnector.API;
using CollaborationUtils;

namespace DesktopConnectorInterop
{
    /// <summary>
    /// One session with the drive client. Every refusal of the client comes out as a
    /// DesktopConnectorException with its return code.
    /// </summary>
    public class DesktopConnectorApiWrapper : IDisposable
    {
        /// <summary>
        /// Created in the constructor, owned by this instance and released in Dispose.
        /// </summary>
        private readonly SyncClient client;

        public DesktopConnectorApiWrapper()
        {
            client = new SyncClient();
        }

        /// <summary>
        /// Only ApiException is translated; any other exception passes through unchanged.
        /// </summary>
        private static T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (ApiException ex)
            {
                throw new DesktopConnectorException(ReturnCode.DesktopConnectorApiError, ex);
            }
        }

        private static void Call(Action call)
        {
            // Adapts an action to the generic form; the true result is thrown away.
            Call(() => { call(); return true; });
        }

        /// <summary>Throws when the client is not there to answer.</summary>
        public virtual void GetAvailability()
        {
            // Checks IsRunning only, so a running client can still fail on later calls.
            if (!client.IsRunning)
            {
                throw new DesktopConnectorException(ReturnCode.DesktopConnectorNotRunningError, "The drive client is not running.");
            }
        }

        public static IDictionary<string, bool> AreFilesInWorkspace(IEnumerable<string> filePaths)
        {
            // Opens its own short-lived session, so it needs no instance; the client is disposed
            // once the results are built.
            using (var wrapper = new DesktopConnectorApiWrapper())
            {
                var results = new Dictionary<string, bool>();
                foreach (var filePath in filePaths)
                {
                    // A path that appears twice keeps the answer of its last check.
                    results[filePath] = wrapper.client.IsInWorkspace(filePath);
                }
                return results;
            }
        }

        /// <summary>
        /// ToList runs the enumeration inside Call, so errors raised while enumerating are
        /// translated too.
        /// </summary>
        public virtual IEnumerable<Drive> GetDrives() => Call(() => client.GetDrives().ToList());

        /// <summary>
        /// Passes the drive kind to the client as its description string from GetDescription.
        /// </summary>
        public virtual Drive GetDrive(DriveType driveType) => Call(() => client.GetDrive(driveType.GetDescription()));

        public virtual IEnumerable<WorkspacePathToItemResult> GetItemsByWorkspacePaths(IEnumerable<string> paths) => Call(() => client.GetItemsByWorkspacePaths(paths).ToList());

        public virtual IEnumerable<Item> GetFolderContents(ItemId folderId) => Call(() => client.GetFolderContents(folderId));

        /// <summary>The contents of the folder of the drive given by its page id (its relative path).</summary>
        public virtual IEnumerable<Item> GetFolderContents(string driveId, string id) => GetFolderContents(new ItemId(driveId, id));

        /// <summary>
        /// Keeps only the folders among the contents and materializes them into a list.
        /// </summary>
        public virtual IEnumerable<Item> GetChildFolders(ItemId folderId) => GetFolderContents(folderId).Where(i => i.IsFolder).ToList();

        public virtual LockStatus GetLockStatus(ItemId itemId) => Call(() => client.GetLockStatus(itemId));

        /// <summary>
        /// Makes one client call per id, in order; the first failure throws and discards the
        /// statuses already read.
        /// </summary>
        public virtual IEnumerable<LockStatus> GetLockStatus(IEnumerable<ItemId> itemIds) => itemIds.Select(GetLockStatus).ToList();

        /// <summary>
        /// Pairs each page id with the drive id to build the client's ItemId.
        /// </summary>
        public virtual IEnumerable<LockStatus> GetLockStatus(string driveId, IEnumerable<string> ids) => GetLockStatus(ids.Select(id => new ItemId(driveId, id)));

        public virtual bool LockFile(ItemId itemId) => Call(() => client.LockFile(itemId));

        public virtual bool UnlockFile(ItemId itemId) => Call(() => client.UnlockFile(itemId));

        public virtual void QueueSyncAndSetLockStatus(ItemId itemId, bool locked) => Call(() => client.QueueSyncAndSetLockStatus(itemId, locked));

        public virtual void SyncFiles(IEnumerable<ItemId> itemIds) => Call(() => client.SyncFiles(itemIds));

        public virtual bool SyncOnNextOpen(IEnumerable<string> filePaths) => Call(() => client.SyncOnNextOpen(filePaths));

        public virtual void FileClosedWithinRunningProcess(string filePath) => Call(() => client.FileClosedWithinRunningProcess(filePath));

        /// <summary>
        /// The client receives the command by its enum name, for example "Synchronize".
        /// </summary>
        public virtual bool ExecuteCommand(CommandContext context, CommandId commandId) => Call(() => client.ExecuteCommand(context, commandId.ToString()));

        /// <summary>
        /// A null folder from the client stays null rather than being wrapped in a FileItem.
        /// </summary>
        public virtual FileItem GetOrCreateFolder(ItemId parentId, string name) => Call(() => { var item = client.GetOrCreateFolder(parentId, name); return item == null ? null : new FileItem(item); });

        public virtual bool DeleteItem(ItemId itemId) => Call(() => client.DeleteItem(itemId));

        public virtual bool AddFile(ItemId parentId, string filePath) => Call(() => client.AddFile(parentId, filePath));

        public virtual List<PropertyDefinition> GetPropertyDefinitions(DriveType driveType) => Call(() => client.GetPropertyDefinitions(driveType.GetDescription()));

        public virtual IEnumerable<PropertyValue> GetProperties(IEnumerable<ItemId> itemIds, IEnumerable<string> propertyIds) => Call(() => client.GetProperties(itemIds, propertyIds));

        public void Dispose()
        {
            // Ends the session by disposing the owned client.
            client.Dispose();
        }
    }
}
