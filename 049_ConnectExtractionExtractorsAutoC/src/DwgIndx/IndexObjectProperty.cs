namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>One indexed property: the element it belongs to (the file name, or an element id made
    /// from a handle), its moniker (property set, property and data type; null for deep index
    /// properties), its name, type and value.</summary>
    public class IndexObjectProperty
    {
        public IndexObjectProperty(string elementId, string moniker, string name, IndexObjectPropertyType type, object value)
        {
            ElementId = elementId;
            Moniker = moniker;
            DisplayName = name;
            Type = type;
            Value = value;
        }

        public IndexObjectProperty(string elementId, string moniker, string name, bool searchable, IndexObjectPropertyType type, object value)
            : this(elementId, moniker, name, type, value)
        {
            Searchable = searchable;
        }

        public string ElementId { get; }
        public string Moniker { get; }
        public string DisplayName { get; }
        public string Category { get; set; }
        public bool Searchable { get; } = true;
        public IndexObjectPropertyType Type { get; }
        public object Value { get; }
        public IndexObjectPropProperties ThisPropProperties { get; } = new IndexObjectPropProperties();

        public override string ToString() => ElementId + " " + DisplayName + "=" + Value;
    }
}
