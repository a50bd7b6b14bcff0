// Stand-in for the host's PropertyDefinition (Autodesk.Aec.PropertyData.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinition
    {
        public PropertyDefinition() { }
        public bool Automatic { get; set; }
        public Autodesk.Aec.PropertyData.DataType DataType { get; set; }
        public string Description { get; set; } = "";
        public AcDb.ObjectId FormatId { get; set; }
        public int Id { get; set; }
        public bool IsVisible { get; set; } = true;
        public string Name { get; set; } = "";
        public object DefaultData { get; set; }
    }
}
