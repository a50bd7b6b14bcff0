// Stand-in for the host CAD program's ObjectContextCollection: not the real host. The contexts of one
// dictionary, in the order of their keys (A0, A1, ... A10: numbers compared as numbers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectContextCollection : IEnumerable
    {
        private readonly Database database;
        private readonly ObjectId dictionaryId;

        internal ObjectContextCollection(Database database, string name, ObjectId dictionaryId)
        {
            this.database = database;
            Name = name;
            this.dictionaryId = dictionaryId;
        }

        public string Name { get; }

        public bool HasContext(string contextName) => GetContext(contextName) != null;

        public ObjectContext GetContext(string contextName) =>
            Contexts().FirstOrDefault(c => string.Equals(c.Name, contextName, StringComparison.OrdinalIgnoreCase));

        public IEnumerator GetEnumerator() => Contexts().GetEnumerator();

        private List<ObjectContext> Contexts()
        {
            var entries = new List<DBDictionaryEntry>();
            foreach (DBDictionaryEntry e in (DBDictionary)database.Lookup(dictionaryId.Handle.Value)) entries.Add(e);
            return entries.OrderBy(e => e.Key.Length).ThenBy(e => e.Key, StringComparer.OrdinalIgnoreCase)
                .Select(e => database.Lookup(e.Value.Handle.Value) as ObjectContext).Where(c => c != null).ToList();
        }
    }
}
