// Stand-in for the host CAD program's RadialDimensionLarge: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class RadialDimensionLarge : Dimension
    {
        public RadialDimensionLarge() { }
    }
}
