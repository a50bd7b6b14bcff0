// Stand-in for the building-systems layer's electrical Device: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Device : Autodesk.Aec.Building.DatabaseServices.MultiViewPartBase
    {
        internal const string RXClassName = "AecbDbDevice";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.Electrical;

        private ObjectId circuitId;
        /// <summary>The circuit the device is on (null when none).</summary>
        public ObjectId CircuitId { get => circuitId; set { AssertWriteEnabled(); circuitId = value; } }
    }
}
