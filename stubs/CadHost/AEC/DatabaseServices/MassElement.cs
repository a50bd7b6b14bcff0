// Stand-in for the building-design layer's mass element: not the real host. Holds its body (null = none).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MassElement : Entity
    {
        private Autodesk.Aec.Modeler.Body body;

        public Autodesk.Aec.Modeler.Body Body { get => body; set { AssertWriteEnabled(); body = value; } }
    }
}
