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
        /// <summary>The flow through the connector (in, out or both ways).</summary>
        public FlowType FlowType { get; internal set; }
        /// <summary>The kind of end the connector is (plain connector, elbow, tap, ...).</summary>
        public ConnectionType ConnectionType { get; internal set; }
    }
}
