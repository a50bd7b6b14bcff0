// Stand-in for the building-systems layer's SegmentStyle (the style of straight runs): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class SegmentStyle : DictionaryRecord
    {
        private ObjectId profileDefinitionId;
        public ObjectId ProfileDefinitionId { get => profileDefinitionId; set { AssertWriteEnabled(); profileDefinitionId = value; } }
    }
}
