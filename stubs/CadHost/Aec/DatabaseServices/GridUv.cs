// Stand-in for the host's GridUv (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class GridUv : Geo
    {
        public GridUv() { }
        public List<double> UParameters { get; } = new List<double>();
        public List<double> VParameters { get; } = new List<double>();
    }
}
