// Stand-in for the file-sync client's API: not the real client. The client session of one user: the drives
// are the local folders named by the environment variable FILESYNC_DRIVES (separated by the path separator);
// the user is FILESYNC_USER, else the login name. Each drive keeps its locks and item properties in the file
// "<folder>.filesync.json" beside the folder, so other sessions (other users) see them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Autodesk.DesktopConnector.API
{
    public sealed class SyncClient : IDisposable
    {
        public const string DriveTypeDocs = "Docs";

        private sealed class LockEntry
        {
            public string Owner;
            public DateTime Time;
        }

        private sealed class DriveState
        {
            public string Type = DriveTypeDocs;
            public Dictionary<string, LockEntry> Locks = new Dictionary<string, LockEntry>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, Dictionary<string, string>> Properties = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            public List<string> SyncQueue = new List<string>();
        }

        private static readonly object fileLock = new object();

        public SyncClient() : this(Environment.GetEnvironmentVariable("FILESYNC_USER")) { }

        public SyncClient(string userName)
        {
            UserName = string.IsNullOrEmpty(userName) ? Environment.UserName : userName;
            var folders = (Environment.GetEnvironmentVariable("FILESYNC_DRIVES") ?? "")
                .Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var folder in folders)
            {
                var full = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
                var name = Path.GetFileName(full);
                drives.Add(new Drive(name, name, Load(full).Type, full + Path.DirectorySeparatorChar));
            }
        }

        private readonly List<Drive> drives = new List<Drive>();

        public string UserName { get; }

        /// <summary>True when the client is set up with at least one drive.</summary>
        public bool IsRunning => drives.Count > 0;

        public IEnumerable<Drive> GetDrives() => drives;

        /// <summary>The first drive whose type has this description, or null.</summary>
        public Drive GetDrive(string driveType) => drives.FirstOrDefault(d => d.DriveType == driveType);

        public Drive GetDriveById(string driveId) => drives.FirstOrDefault(d => string.Equals(d.Id, driveId, StringComparison.OrdinalIgnoreCase));

        public bool IsInWorkspace(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            var full = Path.GetFullPath(path);
            return drives.Any(d => full.StartsWith(d.WorkspaceLocation, StringComparison.OrdinalIgnoreCase) || full + Path.DirectorySeparatorChar == d.WorkspaceLocation);
        }

        public IEnumerable<WorkspacePathToItemResult> GetItemsByWorkspacePaths(IEnumerable<string> paths)
        {
            foreach (var path in paths)
            {
                if (string.IsNullOrEmpty(path) || !IsInWorkspace(path)) { yield return new WorkspacePathToItemResult(path, Result.NotInWorkspace, null); continue; }
                var full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
                var drive = drives.First(d => (full + Path.DirectorySeparatorChar).StartsWith(d.WorkspaceLocation, StringComparison.OrdinalIgnoreCase));
                var relative = (full + Path.DirectorySeparatorChar).Length <= drive.WorkspaceLocation.Length ? "" : full.Substring(drive.WorkspaceLocation.Length);
                var item = GetItem(new ItemId(drive.Id, relative));
                yield return new WorkspacePathToItemResult(path, item == null ? Result.NotFound : Result.Success, item);
            }
        }

        /// <summary>The item of the id, or null when no such file or folder exists.</summary>
        public Item GetItem(ItemId id)
        {
            var drive = GetDriveById(id.DriveId) ?? throw new ApiException("no drive " + id.DriveId);
            var relative = id.RelativePath.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar).Trim(Path.DirectorySeparatorChar);
            var path = relative.Length == 0 ? drive.WorkspaceLocation : Path.Combine(drive.WorkspaceLocation, relative);
            if (Directory.Exists(path)) return new Item(new ItemId(drive.Id, relative), path, true);
            if (File.Exists(path)) return new Item(new ItemId(drive.Id, relative), path, false);
            return null;
        }

        private Item Require(ItemId id) => GetItem(id) ?? throw new ApiException("no item " + id);

        public IEnumerable<Item> GetFolderContents(ItemId folder)
        {
            var item = Require(folder);
            if (!item.IsFolder) throw new ApiException(item.RelativePath + " is no folder");
            var prefix = item.RelativePath.Length == 0 ? "" : item.RelativePath + Path.DirectorySeparatorChar;
            return Directory.GetFileSystemEntries(item.WorkspacePath).OrderBy(p => p, StringComparer.OrdinalIgnoreCase)
                .Select(p => GetItem(new ItemId(folder.DriveId, prefix + Path.GetFileName(p)))).Where(i => i != null).ToList();
        }

        public LockStatus GetLockStatus(ItemId id)
        {
            var item = Require(id);
            var state = Load(DriveFolder(id));
            if (item.IsFolder || !state.Locks.TryGetValue(item.RelativePath, out var entry))
                return new LockStatus(item.Id, LockState.Unlocked, "", DateTime.MinValue, item.IsFolder ? FeatureAvailability.NotAvailable : FeatureAvailability.Available);
            bool mine = string.Equals(entry.Owner, UserName, StringComparison.OrdinalIgnoreCase);
            return new LockStatus(item.Id, mine ? LockState.LockedByCallingUser : LockState.LockedByOtherUser, entry.Owner, entry.Time, FeatureAvailability.NotAvailable);
        }

        /// <summary>Locks the file for this user; false when it is a folder or locked already.</summary>
        public bool LockFile(ItemId id) => Change(id, (state, item) =>
        {
            if (item.IsFolder || state.Locks.ContainsKey(item.RelativePath)) return false;
            state.Locks[item.RelativePath] = new LockEntry { Owner = UserName, Time = DateTime.UtcNow };
            return true;
        });

        /// <summary>Removes this user's lock; false when the file is not locked by this user.</summary>
        public bool UnlockFile(ItemId id) => Change(id, (state, item) =>
        {
            if (!state.Locks.TryGetValue(item.RelativePath, out var entry) || !string.Equals(entry.Owner, UserName, StringComparison.OrdinalIgnoreCase)) return false;
            state.Locks.Remove(item.RelativePath);
            return true;
        });

        /// <summary>Syncs the file (here: at once) and then sets its lock as asked.</summary>
        public void QueueSyncAndSetLockStatus(ItemId id, bool locked)
        {
            SyncFiles(new[] { id });
            if (locked) LockFile(id); else UnlockFile(id);
        }

        /// <summary>A local folder is always in sync: records the items synced last.</summary>
        public void SyncFiles(IEnumerable<ItemId> ids)
        {
            foreach (var id in ids) Change(id, (state, item) => { state.SyncQueue.Remove(item.RelativePath); return true; });
        }

        /// <summary>Marks the files to be synced when they are opened next.</summary>
        public bool SyncOnNextOpen(IEnumerable<string> paths)
        {
            bool all = true;
            foreach (var r in GetItemsByWorkspacePaths(paths))
            {
                if (r.Result != Result.Success) { all = false; continue; }
                Change(r.Item.Id, (state, item) => { if (!state.SyncQueue.Contains(item.RelativePath)) state.SyncQueue.Add(item.RelativePath); return true; });
            }
            return all;
        }

        /// <summary>Told that the running program closed the file; a file outside the drives is refused.</summary>
        public void FileClosedWithinRunningProcess(string path)
        {
            if (!IsInWorkspace(path)) throw new ApiException(path + " is not in a drive");
        }

        /// <summary>The client's commands on items of a folder: "Synchronize" and "Download" (a local folder holds
        /// every file already, so both succeed when the items exist in the folder).</summary>
        public bool ExecuteCommand(CommandContext context, string command)
        {
            var folder = Require(context.Folder);
            if (command != "Synchronize" && command != "Download") throw new ApiException("unknown command " + command);
            var items = context.Items.Select(GetItem).ToList();
            if (items.Any(i => i == null || !string.Equals(Path.GetDirectoryName(i.WorkspacePath.TrimEnd(Path.DirectorySeparatorChar)), folder.WorkspacePath.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))) return false;
            SyncFiles(context.Items);
            return true;
        }

        public Item GetOrCreateFolder(ItemId parent, string name)
        {
            var folder = Require(parent);
            var path = Path.Combine(folder.WorkspacePath, name);
            Directory.CreateDirectory(path);
            return GetItem(new ItemId(parent.DriveId, folder.RelativePath.Length == 0 ? name : folder.RelativePath + Path.DirectorySeparatorChar + name));
        }

        /// <summary>Deletes the item; refused while another user locks it.</summary>
        public bool DeleteItem(ItemId id) => Change(id, (state, item) =>
        {
            if (state.Locks.TryGetValue(item.RelativePath, out var entry) && !string.Equals(entry.Owner, UserName, StringComparison.OrdinalIgnoreCase)) return false;
            if (item.IsFolder) Directory.Delete(item.WorkspacePath, true); else File.Delete(item.WorkspacePath);
            state.Locks.Remove(item.RelativePath);
            state.Properties.Remove(item.RelativePath);
            return true;
        });

        /// <summary>Copies the local file into the folder; false when a file of that name is there already.</summary>
        public bool AddFile(ItemId parent, string localPath)
        {
            var folder = Require(parent);
            var target = Path.Combine(folder.WorkspacePath, Path.GetFileName(localPath));
            if (File.Exists(target) || !folder.IsFolder) return false;
            File.Copy(localPath, target);
            return true;
        }

        private static readonly PropertyDefinition[] definitions =
        {
            new PropertyDefinition("Name", "Name", "String"),
            new PropertyDefinition("Size", "Size", "Number"),
            new PropertyDefinition("LastModified", "Last modified", "DateTime"),
            new PropertyDefinition("LocalState", "Local state", "String"),
            new PropertyDefinition("IsLocked", "Locked", "Boolean"),
            new PropertyDefinition("ForgeHubId", "Account id", "String"),
            new PropertyDefinition("ForgeProjectId", "Project id", "String"),
            new PropertyDefinition("ForgeItemId", "Item id", "String"),
        };

        /// <summary>The property definitions of drives of this type (the built-in ones and those set on items).</summary>
        public List<PropertyDefinition> GetPropertyDefinitions(string driveType)
        {
            var list = definitions.ToList();
            foreach (var drive in drives.Where(d => d.DriveType == driveType))
                foreach (var key in Load(drive.WorkspaceLocation.TrimEnd(Path.DirectorySeparatorChar)).Properties.Values.SelectMany(p => p.Keys))
                    if (!list.Any(d => d.Id == key)) list.Add(new PropertyDefinition(key, key, "String"));
            return list;
        }

        /// <summary>The asked properties of the items: built-in ones from the folder and the lock, others as set.</summary>
        public IEnumerable<PropertyValue> GetProperties(IEnumerable<ItemId> ids, IEnumerable<string> propertyIds)
        {
            var names = propertyIds.ToList();
            var result = new List<PropertyValue>();
            foreach (var id in ids)
            {
                var item = Require(id);
                var state = Load(DriveFolder(id));
                var segments = item.RelativePath.Split(Path.DirectorySeparatorChar);
                foreach (var name in names)
                {
                    object value = null;
                    if (state.Properties.TryGetValue(item.RelativePath, out var set) && set.TryGetValue(name, out var text)) value = text;
                    else switch (name)
                    {
                        case "Name": value = item.Name; break;
                        case "Size": value = item.IsFolder ? (object)null : new FileInfo(item.WorkspacePath).Length; break;
                        case "LastModified": value = item.IsFolder ? Directory.GetLastWriteTimeUtc(item.WorkspacePath) : File.GetLastWriteTimeUtc(item.WorkspacePath); break;
                        case "LocalState": value = state.SyncQueue.Contains(item.RelativePath) ? "Stale" : "Cached"; break;
                        case "IsLocked": value = item.IsFolder ? (object)null : state.Locks.ContainsKey(item.RelativePath); break;
                        // The three Forge ids are made from the item's path here: the first
                        // folder, the first two folders, or the whole path with forward slashes.
                        // In real drives they are ids issued by the cloud service.
                        case "ForgeHubId": value = segments[0].Length == 0 ? null : segments[0]; break;
                        case "ForgeProjectId": value = segments.Length < 2 ? null : segments[0] + "/" + segments[1]; break;
                        case "ForgeItemId": value = item.RelativePath.Replace(Path.DirectorySeparatorChar, '/'); break;
                    }
                    if (value != null) result.Add(new PropertyValue(name, item.RelativePath, value));
                }
            }
            return result;
        }

        /// <summary>Sets a property of an item (kept in the drive's file).</summary>
        public void SetProperty(ItemId id, string propertyId, string value) => Change(id, (state, item) =>
        {
            if (!state.Properties.TryGetValue(item.RelativePath, out var set)) state.Properties[item.RelativePath] = set = new Dictionary<string, string>();
            set[propertyId] = value;
            return true;
        });

        private string DriveFolder(ItemId id) => (GetDriveById(id.DriveId) ?? throw new ApiException("no drive " + id.DriveId)).WorkspaceLocation.TrimEnd(Path.DirectorySeparatorChar);

        private bool Change(ItemId id, Func<DriveState, Item, bool> change)
        {
            var item = Require(id);
            lock (fileLock)
            {
                var folder = DriveFolder(id);
                var state = Load(folder);
                var done = change(state, item);
                File.WriteAllText(folder + ".filesync.json", JsonConvert.SerializeObject(state, Formatting.Indented));
                return done;
            }
        }

        private static DriveState Load(string folder)
        {
            lock (fileLock)
            {
                var file = folder + ".filesync.json";
                if (!File.Exists(file)) return new DriveState();
                var state = JsonConvert.DeserializeObject<DriveState>(File.ReadAllText(file)) ?? new DriveState();
                state.Locks = new Dictionary<string, LockEntry>(state.Locks ?? new Dictionary<string, LockEntry>(), StringComparer.OrdinalIgnoreCase);
                state.Properties = new Dictionary<string, Dictionary<string, string>>(state.Properties ?? new Dictionary<string, Dictionary<string, string>>(), StringComparer.OrdinalIgnoreCase);
                state.SyncQueue = state.SyncQueue ?? new List<string>();
                return state;
            }
        }

        public void Dispose() { }
    }
}
