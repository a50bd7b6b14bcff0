// Stand-in for the host CAD program's list of a block parameter's property descriptors: not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockParameterPropertyDescriptorCollection : List<BlockParameterPropertyDescriptor>
    {
    }
}
