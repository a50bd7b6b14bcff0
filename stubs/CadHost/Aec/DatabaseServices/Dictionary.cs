// Stand-in for the building-design layer's style dictionary: not the real host. A style dictionary is a
// DBDictionary in the named objects dictionary (its key is given by each subclass; a drawing without it has no such
// styles); its
// records are the objects in it, by name.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class Dictionary
    {
        private readonly Database database;
        private readonly Autodesk.AutoCAD.DatabaseServices.ObjectId dictionaryId;

        protected Dictionary(Database db, string key)
        {
            database = db;
            var nod = (DBDictionary)db.Lookup(db.NamedObjectsDictionaryId.Handle.Value);
            dictionaryId = nod.Contains(key) ? nod.GetAt(key) : Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
        }

        private DBDictionary Entries => (dictionaryId.IsNull ? null : database.Lookup(dictionaryId.Handle.Value) as DBDictionary) ?? new DBDictionary();

        /// <summary>The style records, in name order.</summary>
        public ObjectIdCollection Records
        {
            get
            {
                var records = new ObjectIdCollection();
                foreach (DBDictionaryEntry e in Entries) records.Add(e.Value);
                return records;
            }
        }

        public string NameAt(Autodesk.AutoCAD.DatabaseServices.ObjectId id) => Entries.NameAt(id);

        /// <summary>The record's display name (DictionaryRecord.AlternateName), else its name.</summary>
        public string NameAlternateAt(Autodesk.AutoCAD.DatabaseServices.ObjectId id)
        {
            var name = NameAt(id);
            var record = database.Lookup(id.Handle.Value) as DictionaryRecord;
            return string.IsNullOrEmpty(record?.AlternateName) ? name : record.AlternateName;
        }

        /// <summary>Finds a record by name (ObjectId.Null if absent).</summary>
        internal Autodesk.AutoCAD.DatabaseServices.ObjectId Find(string name) => Entries.Contains(name) ? Entries.GetAt(name) : Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
    }
}
