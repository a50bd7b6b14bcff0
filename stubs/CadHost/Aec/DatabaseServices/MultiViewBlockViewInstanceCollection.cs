// Stand-in for the host's MultiViewBlockViewInstanceCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockViewInstanceCollection : List<MultiViewBlockViewInstance>
    {
        public MultiViewBlockViewInstanceCollection() { }
    }
}
