// Stand-in for the host CAD program's column of a block properties table: not the real host. A column is a
// property of a block parameter (node object and property name) or an attribute definition (no property name).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockPropertiesTableColumn
    {
        internal BlockPropertiesTableColumn(ObjectId id, string propertyName)
        {
            ObjectId = id;
            PropertyName = string.IsNullOrEmpty(propertyName) ? null : propertyName;
            UnmatchedValue = new ResultBuffer();
            DefaultValue = new ResultBuffer();
        }

        internal ObjectId ObjectId { get; }
        internal string PropertyName { get; }

        public IParameter Parameter => new ParameterInterface(ObjectId.GetObject(OpenMode.ForRead), PropertyName);
        public bool Editable => true;
        public ResultBuffer DefaultValue { get; set; }
        public ResultBuffer UnmatchedValue { get; set; }
    }
}
