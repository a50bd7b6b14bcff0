using System;
using System.Collections.Generic;
using CollaborationUtils;

namespace CollaborationInterop
{
    /// <summary>
    /// Tells the host's user interface about lock changes, drive errors and opened cloud files.
    /// </summary>
    public sealed class EventNotifier
    {
        public static EventNotifier Instance { get; } = new EventNotifier();

        private EventNotifier() { }

        /// <summary>File path, new state, lock owner (empty if none) and lock time (UTC).</summary>
        public event Action<string, FileLockState, string, DateTime> FileLockStateChanged;
        public event Action<ReturnCode> DesktopConnectorError;
        /// <summary>File path and the related files that open with it.</summary>
        public event Action<string, List<string>> CloudFileOpen;

        public void RaiseFileLockStateChanged(string filePath, FileLockState state)
        {
            RaiseFileLockStateChanged(filePath, state, string.Empty, DateTime.UtcNow);
        }

        public void RaiseFileLockStateChanged(string filePath, FileLockState state, string lockOwner, DateTime lockTime)
        {
            FileLockStateChanged?.Invoke(filePath, state, lockOwner, lockTime);
        }

        public void RaiseDesktopConnectorError(ReturnCode code)
        {
            DesktopConnectorError?.Invoke(code);
        }

        public void RaiseCloudFileOpen(string filePath, List<string> dependencies)
        {
            CloudFileOpen?.Invoke(filePath, dependencies);
        }
    }
}
