// Stand-in for the host CAD program's AttributeReference: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AttributeReference : DBText
    {
        private bool invisible;
        private string tag = "";

        public bool Invisible { get => invisible; set { AssertWriteEnabled(); invisible = value; } }
        public string Tag { get => tag; set { AssertWriteEnabled(); tag = value ?? ""; } }
    }
}
