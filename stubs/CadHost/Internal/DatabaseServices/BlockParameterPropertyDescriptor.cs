// Stand-in for the host CAD program's description of one property of a block parameter: not the real host.
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockParameterPropertyDescriptor
    {
        public string PropertyName { get; set; } = "";
        public string ConnectionName { get; set; } = "";
        public int PropertyType { get; set; }
        public int UnitsType { get; set; }
        public bool HasValueSet => ValueSetValues.Count > 0;
        public List<object> ValueSetValues { get; } = new List<object>();

        /// <summary>Reads "Name[=ConnectionName]:dataType:unitsType[:v1/v2/...]".</summary>
        internal static BlockParameterPropertyDescriptor Parse(string text)
        {
            var parts = text.Split(':');
            var names = parts[0].Split('=');
            var desc = new BlockParameterPropertyDescriptor { PropertyName = names[0], ConnectionName = names.Length > 1 ? names[1] : names[0] };
            if (parts.Length > 1) desc.PropertyType = int.Parse(parts[1], CultureInfo.InvariantCulture);
            if (parts.Length > 2) desc.UnitsType = int.Parse(parts[2], CultureInfo.InvariantCulture);
            if (parts.Length > 3)
                foreach (var v in parts[3].Split('/'))
                    desc.ValueSetValues.Add(desc.PropertyType == 1 ? double.Parse(v, CultureInfo.InvariantCulture)
                        : desc.PropertyType == 2 ? int.Parse(v, CultureInfo.InvariantCulture)
                        : desc.PropertyType == 3 ? (object)short.Parse(v, CultureInfo.InvariantCulture) : v);
            return desc;
        }
    }
}
