// Stand-in for the host's NestedGridDivisionRepeat (Autodesk.Aec.DatabaseServices): not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionRepeat : NestedGridDivision
    {
        public NestedGridDivisionRepeat() { }
        public DistributionFlags DistributionFlags { get; set; }
        public DivisionDirection DivisionDirection { get; set; }
    }
}
