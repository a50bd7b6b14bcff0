// Stand-in for the building-design layer's PropertySetDefinition (a named set of properties that objects and
// styles carry): not the real host. Its name is its key in its owner dictionary; an object's value of property
// P of set S is kept as its drawing-text property "S.P". Its own drawing-text keys that match no property of the
// class are its property definitions: "Width=900" defines property Width with default 900 (a number, true/false
// or text), numbered from 1 in the order given.
using System;
using System.Globalization;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertySetDefinition : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
        private readonly PropertyDefinitionCollection m_definitions = new PropertyDefinitionCollection();

        /// <summary>The definitions added, and one for each drawing-text key not yet among them.</summary>
        public PropertyDefinitionCollection Definitions
        {
            get
            {
                foreach (var entry in ExtraProperties)
                {
                    if (m_definitions.Exists(d => string.Equals(d.Name, entry.Key, StringComparison.OrdinalIgnoreCase))) continue;
                    int id = 1;
                    foreach (var d in m_definitions) id = Math.Max(id, d.Id + 1);
                    object value = ParseValue(entry.Value, out var type);
                    m_definitions.Add(new PropertyDefinition { Id = id, Name = entry.Key, DataType = type, DefaultData = value });
                }
                return m_definitions;
            }
        }

        /// <summary>A drawing-text value: true/false, a whole number, a number, else text.</summary>
        internal static object ParseValue(string text, out Autodesk.Aec.PropertyData.DataType type)
        {
            if (bool.TryParse(text, out var b)) { type = Autodesk.Aec.PropertyData.DataType.TrueFalse; return b; }
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) { type = Autodesk.Aec.PropertyData.DataType.Integer; return i; }
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var r)) { type = Autodesk.Aec.PropertyData.DataType.Real; return r; }
            type = Autodesk.Aec.PropertyData.DataType.Text;
            return text;
        }

        private string m_description = "";
        public string Description { get => m_description; set { AssertWriteEnabled(); m_description = value; } }

        private bool m_isVisible = true;
        public bool IsVisible { get => m_isVisible; set { AssertWriteEnabled(); m_isVisible = value; } }
    }
}
