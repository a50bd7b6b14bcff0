// Stand-in for the building-systems layer's electrical Wire: not the real host. It connects the parts that
// have a connector at its start or end point.
namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Wire : Autodesk.Aec.Building.DatabaseServices.Member
    {
        internal const string RXClassName = "AecbDbWire";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.Electrical;

        /// <summary>The parts at the wire's two ends.</summary>
        public WireConnectedObjects ConnectedObjects
        {
            get
            {
                var c = new WireConnectedObjects();
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in GetConnectedObjectsAtPoint(StartPoint)) c.ObjectIds.Add(id);
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in GetConnectedObjectsAtPoint(EndPoint)) if (!c.ObjectIds.Contains(id)) c.ObjectIds.Add(id);
                return c;
            }
        }
    }
}
