// Stand-in for the host IFC export module's OpPropertySetsExporter: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// Writes an object's property sets to its framework object: each drawing-text value "Set.Property" of a set
    /// that the drawing defines (OpPropertySetUtils) becomes a text property of the set of that name.
    /// </summary>
    public class OpPropertySetsExporter
    {
        private readonly DBObject m_object;
        private readonly FwObjectBase m_fwObject;

        public OpPropertySetsExporter(DBObject obj, FwObjectBase fwObject) { m_object = obj; m_fwObject = fwObject; }

        public void Export()
        {
            if (m_object != null && m_fwObject != null) m_fwObject.PropertySets = Collect(m_object);
        }

        internal static FwPropertySet Collect(DBObject obj)
        {
            var sets = new Dictionary<string, IList<FwProperty>>();
            foreach (var kv in obj.ExtraProperties)
            {
                int dot = kv.Key.IndexOf('.');
                if (dot <= 0) continue;
                string setName = kv.Key.Substring(0, dot), name = kv.Key.Substring(dot + 1), value = kv.Value;
                if (OpPropertySetUtils.GetPropertySetDefinitionId(obj.Database, setName).IsNull) continue;
                if (!sets.TryGetValue(setName, out var list)) sets[setName] = list = new List<FwProperty>();
                var property = new FwPropertySingleValue(ref name);
                property.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref value);
                list.Add(property);
            }
            var result = new FwPropertySet();
            foreach (var kv in sets)
            {
                string setName = kv.Key;
                result.AddList(ref setName, kv.Value);
            }
            return result;
        }
    }
}
