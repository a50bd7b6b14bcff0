// Stand-in for the host CAD program's SymbolTable: not the real host. Records by name (case-insensitive),
// in the order they were added; erased records are skipped. A record class XxxTableRecord belongs to the
// table class XxxTable of the same namespace (the drawing text relies on this).
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class SymbolTable : DBObject, IEnumerable
    {
        private List<ObjectId> records = new List<ObjectId>();

        public bool Has(string key) => !Find(key).IsNull;
        public bool Has(ObjectId id) => records.Contains(id) && !id.IsErased;

        public ObjectId this[string key]
        {
            get
            {
                var id = Find(key);
                if (id.IsNull) throw new Runtime.Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + key);
                return id;
            }
        }

        public ObjectId Add(SymbolTableRecord value)
        {
            if (database == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            if (Has(value.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateRecordName, "eDuplicateRecordName: " + value.Name);
            AssertWriteEnabled();
            var id = value.database == database ? value.ObjectId : database.AddDBObject(value);
            value.OwnerId = ObjectId;
            records.Add(id);
            return id;
        }

        /// <summary>Records that are not erased, in order.</summary>
        public IEnumerator GetEnumerator()
        {
            foreach (var id in records.ToArray())
                if (!id.IsErased && id.IsValid) yield return id;
        }

        /// <summary>Every record, erased ones too.</summary>
        public IEnumerable IncludingErased => records.ToArray();

        internal ObjectId Find(string key)
        {
            if (key == null) return ObjectId.Null;
            foreach (var id in records)
                if (database?.Lookup(id.Handle.Value) is SymbolTableRecord r && !r.IsErased
                    && string.Equals(r.Name, key, StringComparison.OrdinalIgnoreCase))
                    return id;
            return ObjectId.Null;
        }
    }
}
