// Stand-in for the host CAD program's Polyline3d: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline3d : Curve
    {
        public Polyline3d() { }
    }
}
