// Stand-in for the host's Curve2dCollection (Autodesk.AutoCAD.Geometry): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    public class Curve2dCollection : List<Curve2d>
    {
    }
}
