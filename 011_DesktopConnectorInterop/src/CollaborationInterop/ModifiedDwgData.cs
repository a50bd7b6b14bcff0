using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace CollaborationInterop
{
    /// <summary>
    /// Drive drawings saved (so modified) in this session, and those of them whose document is being closed;
    /// paths compared without case.
    /// </summary>
    public class ModifiedDwgData
    {
        private readonly Dictionary<string, Database> modified = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> toBeDestroyed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The database of the active document.</summary>
        public Database ActivatedDb { get; set; }

        public void Add(string filePath, Database db)
        {
            modified[filePath] = db;
        }

        public bool IsModified(Database db)
        {
            return db != null && !string.IsNullOrEmpty(db.Filename) && modified.ContainsKey(db.Filename);
        }

        /// <summary>A modified drawing's document is about to close.</summary>
        public void ToBeDestroyed(Database db)
        {
            if (IsModified(db))
                toBeDestroyed.Add(db.Filename);
        }

        public bool IsTobeDestroyed(string filePath)
        {
            return toBeDestroyed.Contains(filePath);
        }

        /// <summary>A modified drawing whose database went away without its document closing first.</summary>
        public bool IsBreakDown(string filePath)
        {
            return modified.TryGetValue(filePath, out var db) && !toBeDestroyed.Contains(filePath) && (db == null || db.IsDisposed);
        }

        public void Remove(string filePath)
        {
            modified.Remove(filePath);
            toBeDestroyed.Remove(filePath);
        }
    }
}
