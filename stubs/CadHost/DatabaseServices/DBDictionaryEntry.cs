// Stand-in for the host CAD program's DBDictionaryEntry: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct DBDictionaryEntry
    {
        public string Key { get; }
        public ObjectId Value { get; }
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }

        /// <summary>An entry read as a DictionaryEntry (key and ObjectId), e.g. foreach (DictionaryEntry e in dict).</summary>
        public static implicit operator System.Collections.DictionaryEntry(DBDictionaryEntry entry) => new System.Collections.DictionaryEntry(entry.Key, entry.Value);
    }
}
