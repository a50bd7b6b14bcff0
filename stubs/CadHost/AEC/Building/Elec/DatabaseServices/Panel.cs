// Stand-in for the building-systems layer's electrical panel: not the real host. Its engineering data (the
// circuit it is connected through) is the drawing text key EngineeringCircuit=<circuit handle>.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Panel : Entity
    {
        private string name = "";

        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
    }
}
