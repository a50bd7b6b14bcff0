// Stand-in for the building-systems layer's set of the objects a wire connects: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class WireConnectedObjects
    {
        public ObjectIdCollection ObjectIds { get; } = new ObjectIdCollection();
    }
}
