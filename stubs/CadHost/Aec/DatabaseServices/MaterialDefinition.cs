// Stand-in for the host's MaterialDefinition (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MaterialDefinition : AcDb.DBObject
    {
        public MaterialDefinition() { }
        private string m_keynote = "";
        public string Keynote { get => m_keynote; set { AssertWriteEnabled(); m_keynote = value; } }
        private string m_keynoteValue = "";
        public string KeynoteValue { get => m_keynoteValue; set { AssertWriteEnabled(); m_keynoteValue = value; } }
    }
}
