// Stand-in for the host's ReferenceDocument (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class ReferenceDocument : AcDb.DBObject
    {
        public ReferenceDocument() { }
        /// <summary>The key of the dictionary (in an object's extension dictionary) that lists its documents.</summary>
        public const string ExtensionDictionaryName = "AEC_REFERENCE_DOCUMENTS";
        private string m_path = "";
        public string Path { get => m_path; set { AssertWriteEnabled(); m_path = value; } }
    }
}
