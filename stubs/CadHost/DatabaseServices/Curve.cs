// Stand-in for the host CAD program's Curve: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Curve : Entity
    {
        /// <summary>The area the curve encloses (0 for an open or straight curve).</summary>
        public virtual double Area => 0;
    }
}
