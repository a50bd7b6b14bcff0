// Stand-in for the host CAD program's Region: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Region : Entity
    {
        public Region() { }
        private Point3d minPoint, maxPoint;

        public Point3d MinPoint { get => minPoint; set { AssertWriteEnabled(); minPoint = value; } }
        public Point3d MaxPoint { get => maxPoint; set { AssertWriteEnabled(); maxPoint = value; } }

        public override Extents3d GeometricExtents => new Extents3d(minPoint, maxPoint);
    }
}
