/*
 * Keeps a process-wide set of file paths, each read or change done under a lock on the set itself
 * so threads can share it; paths differing only in case count as one, and adding a path twice or
 * removing an absent one changes nothing.
 */
using System;
using System.Collections.Generic;

namespace CollaborationInterop
{
    /// <summary>
    /// The files this session locked in the drive (paths compared without case).
    /// </summary>
    public static class FileLockLogger
    {
        private static readonly HashSet<string> lockedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static bool IsFileLocked(string filePath)
        {
            lock (lockedFiles)
                return lockedFiles.Contains(filePath);
        }

        public static void LockFile(string filePath)
        {
            lock (lockedFiles)
                lockedFiles.Add(filePath);
        }

        public static void UnlockFile(string filePath)
        {
            lock (lockedFiles)
                lockedFiles.Remove(filePath);
        }
    }
}
