// Stand-in for the host's PropertySetDefinition (Autodesk.Aec.PropertyData.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertySetDefinition : AcDb.DBObject
    {
        public PropertySetDefinition() { }
        public PropertyDefinitionCollection Definitions { get; } = new PropertyDefinitionCollection();
        private string m_description = "";
        public string Description { get => m_description; set { AssertWriteEnabled(); m_description = value; } }
        private bool m_isVisible = true;
        public bool IsVisible { get => m_isVisible; set { AssertWriteEnabled(); m_isVisible = value; } }
        private string m_name = "";
        public string Name { get => m_name; set { AssertWriteEnabled(); m_name = value; } }
    }
}
