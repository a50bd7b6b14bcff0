// Stand-in for the host's ImpObject (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class ImpObject : AcDb.DBObject
    {
        protected ImpObject() { }
        protected internal ImpObject(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        private AcDb.ObjectId m_entityId;
        public AcDb.ObjectId EntityId { get => m_entityId; set { AssertWriteEnabled(); m_entityId = value; } }
    }
}
