// Part of the host stand-in (not the real host): the IParameter that DBObject.GetParameterInterface hands
// out, for a property of a block parameter or for an attribute definition (a text parameter named by its tag).
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.Constants;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    internal class ParameterInterface : Runtime.DisposableWrapper, IParameter
    {
        private readonly ObjectId id;

        internal ParameterInterface(DBObject obj, string propertyName)
        {
            id = obj.ObjectId;
            if (obj is AttributeDefinition att)
            {
                Name = att.Tag;
                Description = att.Prompt;
                DataType = DwgDataType.DwgText;
                return;
            }
            var parameter = (BlockParameter)obj;
            Name = parameter.Name;
            Angular = parameter.Angular;
            Description = parameter is BlockUserParameter user ? user.Description : "";
            foreach (BlockParameterPropertyDescriptor desc in parameter.PropertyDescription)
            {
                if (!string.IsNullOrEmpty(propertyName) && !string.Equals(desc.PropertyName, propertyName, System.StringComparison.OrdinalIgnoreCase)) continue;
                DataType = (DwgDataType)desc.PropertyType;
                if (desc.HasValueSet)
                {
                    var values = new List<ResultBuffer>();
                    foreach (var v in desc.ValueSetValues) values.Add(BlockPropertiesTableRow.ToBuffer(DataType, v));
                    ValueSet = new ParameterValueSetList(values);
                }
                break;
            }
        }

        public string Name { get; }
        public string Description { get; }
        public DwgDataType DataType { get; }
        public bool Angular { get; }
        public ParameterValueSet ValueSet { get; }
        public DBObject ParameterObject => id.GetObject(OpenMode.ForRead);
    }
}
