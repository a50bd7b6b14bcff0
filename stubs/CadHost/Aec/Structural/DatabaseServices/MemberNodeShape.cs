// Stand-in for the host's MemberNodeShape (Autodesk.Aec.Structural.DatabaseServices): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class MemberNodeShape : AcDb.DBObject
    {
        public MemberNodeShape() { }
        private readonly Dictionary<DetailLevel, List<Curve2d>> m_curves = new Dictionary<DetailLevel, List<Curve2d>>();
        private readonly Dictionary<DetailLevel, Autodesk.Aec.Geometry.Profile> m_profiles = new Dictionary<DetailLevel, Autodesk.Aec.Geometry.Profile>();
        public int GetCurveCount(DetailLevel level) => m_curves.TryGetValue(level, out var c) ? c.Count : 0;
        public Curve2d GetCurveAt(DetailLevel level, int index) => m_curves[level][index];
        public bool IsProfileDefined(DetailLevel level) => m_profiles.ContainsKey(level);
        public Autodesk.Aec.Geometry.Profile GetProfile(DetailLevel level) => m_profiles.TryGetValue(level, out var p) ? p : null;
        public void SetProfile(DetailLevel level, Autodesk.Aec.Geometry.Profile profile) { AssertWriteEnabled(); m_profiles[level] = profile; }
    }
}
