// Stand-in for the host's IntegerCollection (Autodesk.AutoCAD.Geometry): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    public class IntegerCollection : List<int>
    {
        public IntegerCollection() { }
    }
}
