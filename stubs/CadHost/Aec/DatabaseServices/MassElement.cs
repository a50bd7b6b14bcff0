// Stand-in for the host's MassElement (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MassElement : Geo
    {
        public MassElement() { }
        private AcDb.ObjectId m_parentId;
        public AcDb.ObjectId ParentId { get => m_parentId; set { AssertWriteEnabled(); m_parentId = value; } }
        private Operation m_parentOperation;
        public Operation ParentOperation { get => m_parentOperation; set { AssertWriteEnabled(); m_parentOperation = value; } }
        /// <summary>The mass group this element belongs to and how it joins it.</summary>
        public void ParentMassing(out AcDb.ObjectId parentId, out Operation operation) { parentId = m_parentId; operation = m_parentOperation; }
    

        private Autodesk.Aec.Modeler.Body body;
        public Autodesk.Aec.Modeler.Body Body { get => body; set { AssertWriteEnabled(); body = value; } }
    }
}
