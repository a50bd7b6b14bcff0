// Stand-in for the host CAD program's parameter as shown in the block editor: not the real host. The entity
// picked in the block editor; Element is the parameter (a node of the evaluation graph), e.g. a block
// properties table.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockParameterEntity : Entity
    {
        private ObjectId element;

        public ObjectId Element { get => element; set { AssertWriteEnabled(); element = value; } }
    }
}
