// Stand-in for the host's Curve2d (Autodesk.AutoCAD.Geometry): not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>A 2d curve (the profile curves of a shape).</summary>
    public abstract class Curve2d : ICloneable
    {
        public object Clone() => MemberwiseClone();
    }
}
