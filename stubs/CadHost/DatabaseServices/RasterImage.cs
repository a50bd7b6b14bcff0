// Stand-in for the host CAD program's RasterImage: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class RasterImage : Entity
    {
        public RasterImage() { }
    }
}
