// Stand-in for the host CAD program's PointCloud: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class PointCloud : Entity
    {
        public PointCloud() { }
    }
}
