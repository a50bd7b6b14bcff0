// Stand-in for the host IFC export module's OpGeometryFactory: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Framework geometry from the building layer's geometry.</summary>
    public class OpGeometryFactory
    {
        private static readonly OpGeometryFactory m_instance = new OpGeometryFactory();
        public static OpGeometryFactory GetInstance() => m_instance;

        /// <summary>The profile's outline as one closed area profile (empty for an outline of fewer than 3 points).</summary>
        public IList<FwProfile> CreateProfile(Autodesk.Aec.Geometry.Profile profile)
        {
            var list = new List<FwProfile>();
            if (profile == null || profile.Points.Count < 3) return list;
            var points = new List<FwPoint>();
            foreach (var p in profile.Points) points.Add(new FwPoint(p.X, p.Y, 0));
            points.Add(new FwPoint(profile.Points[0].X, profile.Points[0].Y, 0));
            list.Add(new FwArbitaryClosedProfile(enumProfileType.kArea, new FwPolyline(points)));
            return list;
        }
    }
}
