// Stand-in for the host CAD program's lookup action as shown in the block editor: not the real host. The
// entity picked in the block editor; Element is the lookup action (a node of the evaluation graph).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockLookupActionEntity : Entity
    {
        private ObjectId element;

        public ObjectId Element { get => element; set { AssertWriteEnabled(); element = value; } }
    }
}
