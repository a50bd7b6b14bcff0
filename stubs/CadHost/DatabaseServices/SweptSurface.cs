// Stand-in for the host CAD program's SweptSurface: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class SweptSurface : Surface
    {
        public SweptSurface() { }
    }
}
