// Stand-in for the host CAD program's ExtrudedSurface: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ExtrudedSurface : Surface
    {
        public ExtrudedSurface() { }
    }
}
