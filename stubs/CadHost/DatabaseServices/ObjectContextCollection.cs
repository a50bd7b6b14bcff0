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

        /// <summary>Adds the context to the drawing's dictionary of this collection (under the next free key).</summary>
        public void AddContext(ObjectContext context)
        {
            if (HasContext(context.Name)) return;
            var dict = (DBDictionary)database.Lookup(dictionaryId.Handle.Value);
            int n = 0;
            while (dict.Contains("A" + n)) n++;
            dict.SetAt("A" + n, context);
        }

        public IEnumerator GetEnumerator() => Contexts().GetEnumerator();

        private List<ObjectContext> Contexts()
        {
            var entries = new List<DBDictionaryEntry>();
            foreach (DBDictionaryEntry e in (DBDictionary)database.Lookup(dictionaryId.Handle.Value)) entries.Add(e);
            return entries.OrderBy(e => e.Key.Length).ThenBy(e => e.Key, StringComparer.OrdinalIgnoreCase)
                .Select(e => database.Lookup(e.Value.Handle.Value) as ObjectContext).Where(c => c != null).ToList();
        }

        /// <summary>The current context; for the annotation scales the drawing's current annotation scale
        /// (CANNOSCALE). A context not in the collection is refused.</summary>
        public ObjectContext CurrentContext
        {
            get => string.Equals(Name, ObjectContextManager.AnnotationScales, StringComparison.OrdinalIgnoreCase) ? database.Cannoscale : null;
            set
            {
                if (value != null && !HasContext(value.Name)) throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound, "eKeyNotFound: " + value.Name);
                if (value is AnnotationScale scale) database.Cannoscale = scale;
            }
        }
    }
}
