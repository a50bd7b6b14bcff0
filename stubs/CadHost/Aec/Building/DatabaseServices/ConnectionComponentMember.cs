// Stand-in for the building-systems layer's connector of a part: not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class ConnectionComponentMember
    {
        internal ConnectionComponentMember(Domain domain, Point3d point, bool isCurveConnector)
        {
            Domain = domain; Point = point; IsCurveConnector = isCurveConnector;
        }

        public Domain Domain { get; }
        public Point3d Point { get; }
        public bool IsCurveConnector { get; }
    }
}
