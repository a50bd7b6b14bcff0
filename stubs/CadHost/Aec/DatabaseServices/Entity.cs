// Stand-in for the host's Entity (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class Entity : AcDb.Entity
    {
        protected Entity() { }
        private string m_description = "";
        public string Description { get => m_description; set { AssertWriteEnabled(); m_description = value; } }
        private string m_displayName = "";
        public string DisplayName { get => m_displayName; set { AssertWriteEnabled(); m_displayName = value; } }
        private AcDb.ObjectId m_styleId;
        public AcDb.ObjectId StyleId { get => m_styleId; set { AssertWriteEnabled(); m_styleId = value; } }
        public Autodesk.Aec.DatabaseServices.ResolvedMaterialCollection Materials { get; } = new Autodesk.Aec.DatabaseServices.ResolvedMaterialCollection();
    }
}
