// Stand-in for the host's TextNote (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class TextNote : AcDb.DBObject
    {
        public TextNote() { }
        public const string ExtensionDictionaryKey = "AEC_TEXT_NOTE";
        /// <summary>The note kept in the object's extension dictionary (an Xrecord-free text note entry); "" when none.</summary>
        public static string GetStandardNote(AcDb.DBObject obj) { if (obj.ExtensionDictionary.IsNull) return ""; var dict = (AcDb.DBDictionary)obj.ExtensionDictionary.GetObject(AcDb.OpenMode.ForRead); return dict.Contains(ExtensionDictionaryKey) && dict.GetAt(ExtensionDictionaryKey).GetObject(AcDb.OpenMode.ForRead) is TextNote n ? n.Note : ""; }
        private string m_note = "";
        public string Note { get => m_note; set { AssertWriteEnabled(); m_note = value; } }
    }
}
