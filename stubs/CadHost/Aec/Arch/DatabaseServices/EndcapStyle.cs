// Stand-in for the building-design layer's endcap style: not the real host (drawing text:
// "EndcapStyle Name=Standard ForOpenings=false").
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class EndcapStyle : DBObject
    {
        private string name = "";
        private bool forOpenings;

        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
        public bool ForOpenings { get => forOpenings; set { AssertWriteEnabled(); forOpenings = value; } }
    }
}
