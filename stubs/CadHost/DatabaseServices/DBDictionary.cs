// Stand-in for the host CAD program's DBDictionary: not the real host. Objects by key (case-insensitive).
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBDictionary : DBObject, IEnumerable
    {
        private SortedDictionary<string, ObjectId> entries = new SortedDictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public int Count => Live().Count;

        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            if (database == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            AssertWriteEnabled();
            var id = newValue.database == database ? newValue.ObjectId : database.AddDBObject(newValue);
            newValue.OwnerId = ObjectId;
            if (searchKey == "*")
            {
                // "*" asks for a new anonymous key
                int n = 1;
                while (entries.ContainsKey("*A" + n)) n++;
                searchKey = "*A" + n;
            }
            // An existing key is simply repointed here; the host erases the object the key held
            // before.
            entries[searchKey] = id;
            return id;
        }

        public ObjectId GetAt(string entryName)
        {
            if (entries.TryGetValue(entryName, out var id) && id.IsValid && !id.IsErased) return id;
            throw new Runtime.Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + entryName);
        }

        public ObjectId this[string key] => GetAt(key);

        public bool Contains(string entryName) => entries.TryGetValue(entryName, out var id) && id.IsValid && !id.IsErased;
        public bool Contains(ObjectId id) => Live().ContainsValue(id);

        public string NameAt(ObjectId id)
        {
            foreach (var e in entries) if (e.Value == id) return e.Key;
            throw new Runtime.Exception(ErrorStatus.KeyNotFound);
        }

        public ObjectId Remove(string key)
        {
            var id = GetAt(key);
            AssertWriteEnabled();
            entries.Remove(key);
            return id;
        }

        public void Remove(ObjectId objectId) => Remove(NameAt(objectId));

        public IEnumerator<DBDictionaryEntry> GetEnumerator()
        {
            foreach (var e in Live()) yield return new DBDictionaryEntry(e.Key, e.Value);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private SortedDictionary<string, ObjectId> Live()
        {
            var live = new SortedDictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);
            foreach (var e in entries) if (e.Value.IsValid && !e.Value.IsErased) live[e.Key] = e.Value;
            return live;
        }
    }
}
