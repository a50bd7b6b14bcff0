// Stand-in for the host's automation event interface of a drawing object: not the real host.
// Its interface id is the one the event providers ask the connection point container for.
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    [Guid("B671685D-0E31-484B-91E6-1E573C49BD96")]
    public interface IAcadObjectEvents
    {
        void Modified(AcadObject pObject);
    }
}
