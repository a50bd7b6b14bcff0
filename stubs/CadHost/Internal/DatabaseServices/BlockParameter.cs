// Stand-in for the host CAD program's dynamic-block parameter: not the real host. A node of a block's
// evaluation graph. Its properties are read from the drawing text as
// Properties="Name[=ConnectionName]:dataType:unitsType[:v1/v2/...],..." (data type as the host's DWG
// data types: 1 real, 2 int32, 3 int16, 5 text; units: 0 none, 1 distance, 2 angle, 3 area, 4 volume; an
// optional list of values is the property's value set).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockParameter : DBObject
    {
        private string name = "";
        private string properties = "";
        private uint nodeId;
        private bool angular;

        public uint NodeId { get => nodeId; set { AssertWriteEnabled(); nodeId = value; } }
        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
        public bool Angular { get => angular; set { AssertWriteEnabled(); angular = value; } }
        public string Properties { get => properties; set { AssertWriteEnabled(); properties = value ?? ""; } }

        public BlockParameterPropertyDescriptorCollection PropertyDescription
        {
            get
            {
                var list = new BlockParameterPropertyDescriptorCollection();
                foreach (var item in properties.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
                    list.Add(BlockParameterPropertyDescriptor.Parse(item.Trim()));
                return list;
            }
        }

        /// <summary>The connection name of a property (the property's name when it names none); "" if the parameter has no such property.</summary>
        public string GetPropertyConnectionName(string propertyName)
        {
            foreach (BlockParameterPropertyDescriptor desc in PropertyDescription)
                if (string.Equals(desc.PropertyName, propertyName, System.StringComparison.OrdinalIgnoreCase))
                    return desc.ConnectionName;
            return "";
        }
    }
}
