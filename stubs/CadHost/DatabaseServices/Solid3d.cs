// Stand-in for the host CAD program's Solid3d: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Solid3d : Entity
    {
        public Solid3d() { }
    }
}
