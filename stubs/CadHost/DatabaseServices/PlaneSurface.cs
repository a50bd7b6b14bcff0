// Stand-in for the host CAD program's PlaneSurface: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class PlaneSurface : Surface
    {
        public PlaneSurface() { }
    }
}
