// Stand-in for the host CAD program's AttributeDefinition: not the real host. A block's attribute: tag,
// prompt.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AttributeDefinition : Entity
    {
        private string tag = "";
        private string prompt = "";
        private bool isMText;

        public string Tag { get => tag; set { AssertWriteEnabled(); tag = value; } }
        public string Prompt { get => prompt; set { AssertWriteEnabled(); prompt = value; } }
        public bool IsMTextAttributeDefinition { get => isMText; set { AssertWriteEnabled(); isMText = value; } }
    }
}
