// Stand-in for the host CAD program's DBDictionaryEntry: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct DBDictionaryEntry
    {
        public string Key { get; }
        public ObjectId Value { get; }
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }

        // added for part 006
        public static explicit operator System.Collections.DictionaryEntry(DBDictionaryEntry entry) => new System.Collections.DictionaryEntry(entry.Key, entry.Value);
    }
}
