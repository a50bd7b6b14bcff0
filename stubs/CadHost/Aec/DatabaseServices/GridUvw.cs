// Stand-in for the host's GridUvw (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class GridUvw : Geo
    {
        public GridUvw() { }
        public List<double> WParameters { get; } = new List<double>();
    }
}
