// Stand-in for the building-design layer's slab edge style: not the real host (drawing text:
// "SlabEdgeStyle HasFascia=true FasciaProfileId=<handle>").
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class SlabEdgeStyle : DBObject
    {
        private bool hasFascia, hasSoffit;
        private ObjectId fasciaProfileId, soffitProfileId;

        public bool HasFascia { get => hasFascia; set { AssertWriteEnabled(); hasFascia = value; } }
        public bool HasSoffit { get => hasSoffit; set { AssertWriteEnabled(); hasSoffit = value; } }
        public ObjectId FasciaProfileId { get => fasciaProfileId; set { AssertWriteEnabled(); fasciaProfileId = value; } }
        public ObjectId SoffitProfileId { get => soffitProfileId; set { AssertWriteEnabled(); soffitProfileId = value; } }
    }
}
