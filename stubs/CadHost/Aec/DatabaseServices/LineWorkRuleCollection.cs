// Stand-in for the host's LineWorkRuleCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class LineWorkRuleCollection : List<LineWorkRule>
    {
        public LineWorkRuleCollection() { }
    }
}
