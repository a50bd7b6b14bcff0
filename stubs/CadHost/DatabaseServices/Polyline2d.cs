// Stand-in for the host CAD program's Polyline2d: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline2d : Curve
    {
        public Polyline2d() { }
    }
}
