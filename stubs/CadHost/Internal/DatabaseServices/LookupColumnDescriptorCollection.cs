// Stand-in for the host CAD program's list of lookup column descriptors: not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class LookupColumnDescriptorCollection : List<LookupColumnDescriptor>
    {
    }
}
