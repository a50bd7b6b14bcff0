// Stand-in for the building-systems layer's Duct: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class Duct : Autodesk.Aec.Building.DatabaseServices.Segment
    {
        internal const string RXClassName = "AecbDbDuct";
        private ObjectId routingPreferenceId;

        /// <summary>The duct part catalog preference style the part was routed with.</summary>
        public ObjectId RoutingPreferenceId { get => routingPreferenceId; set { AssertWriteEnabled(); routingPreferenceId = value; } }
    }
}
