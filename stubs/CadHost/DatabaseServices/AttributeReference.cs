// Stand-in for the host CAD program's AttributeReference (an attribute of an insert): not the real host. In the
// drawing text it names its insert as owner: `21 AttributeReference Owner=20 Tag=PART TextString=Valve`.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AttributeReference : DBText
    {
        private string tag = "";

        public string Tag { get => tag; set { AssertWriteEnabled(); tag = (value ?? "").ToUpperInvariant(); } }
    }
}
