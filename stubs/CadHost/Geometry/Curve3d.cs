// Stand-in for the host's Curve3d (Autodesk.AutoCAD.Geometry): not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>A 3d curve.</summary>
    public abstract class Curve3d : ICloneable
    {
        public object Clone() => MemberwiseClone();
    }
}
