// Stand-in for the host CAD program's Point3AngularDimension: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Point3AngularDimension : Dimension
    {
        public Point3AngularDimension() { }
    }
}
