// Stand-in for the host CAD program's LineAngularDimension2: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class LineAngularDimension2 : Dimension
    {
        public LineAngularDimension2() { }
    }
}
