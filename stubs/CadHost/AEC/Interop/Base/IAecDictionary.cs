// Stand-in for the host's building-design automation type IAecDictionary (a dictionary of styles): not the real host.
using System.Collections;

namespace Autodesk.AEC.Interop.Base
{
    public interface IAecDictionary : IEnumerable
    {
    }
}
