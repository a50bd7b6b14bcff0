// Stand-in for the building-design layer's PropertySetDefinition (a named set of properties that objects and
// styles carry): not the real host. Its name is its key in its owner dictionary; an object's value of property
// P of set S is kept as its drawing-text property "S.P".
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertySetDefinition : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
    

        public PropertyDefinitionCollection Definitions { get; } = new PropertyDefinitionCollection();

        private string m_description = "";
        public string Description { get => m_description; set { AssertWriteEnabled(); m_description = value; } }

        private bool m_isVisible = true;
        public bool IsVisible { get => m_isVisible; set { AssertWriteEnabled(); m_isVisible = value; } }
    }
}
