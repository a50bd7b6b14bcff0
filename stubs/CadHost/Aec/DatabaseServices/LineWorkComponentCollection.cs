// Stand-in for the host's LineWorkComponentCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class LineWorkComponentCollection : List<LineWorkComponent>
    {
        public LineWorkComponentCollection() { }
    }
}
