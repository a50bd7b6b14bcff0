// Stand-in for the building-systems layer's DuctFitting: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DuctFitting : Autodesk.Aec.Building.DatabaseServices.Fitting
    {
        internal const string RXClassName = "AecbDbDuctFitting";
        private ObjectId routingPreferenceId;

        /// <summary>The duct part catalog preference style the part was routed with.</summary>
        public ObjectId RoutingPreferenceId { get => routingPreferenceId; set { AssertWriteEnabled(); routingPreferenceId = value; } }
    }
}
