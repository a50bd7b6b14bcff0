// Stand-in for the host's MassGroup (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MassGroup : Geo
    {
        public MassGroup() { }
        private AcDb.ObjectId m_parentId;
        public AcDb.ObjectId ParentId { get => m_parentId; set { AssertWriteEnabled(); m_parentId = value; } }
        private Operation m_parentOperation;
        public Operation ParentOperation { get => m_parentOperation; set { AssertWriteEnabled(); m_parentOperation = value; } }
        public AcDb.ObjectId ParentMassing(ref Operation operation) { operation = m_parentOperation; return m_parentId; }
    }
}
