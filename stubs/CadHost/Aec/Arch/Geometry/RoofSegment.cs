// Stand-in for the host's RoofSegment (Autodesk.Aec.Arch.Geometry): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Arch.Geometry
{
    public class RoofSegment
    {
        public RoofSegment() { }
        public double Overhang { get; set; }
        public List<double> Slopes { get; } = new List<double>();
        public double SlopeAt(int index) => Slopes[index];
        /// <summary>The radius of a curved segment; false for a straight one.</summary>
        public double? ArcRadius { get; set; }
        public bool Radius(ref double radius) { if (ArcRadius == null) return false; radius = ArcRadius.Value; return true; }
    }
}
