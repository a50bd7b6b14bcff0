// Stand-in for the host CAD program's Curve: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Curve : Entity
    {
    }
}
