// Stand-in for the host's property framework (_GGetVerticesPropertyDescriptorInt): not the real host.
// Its value is the points that the entity's MethodGet(int index) gives for the indexes below the
// count that its MethodNum property (or method) gives.
using System.Reflection;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.PropertyManagement
{
    public class _GGetVerticesPropertyDescriptorInt<TENTITY> : SimplePropertyDescriptor
    {
        public _GGetVerticesPropertyDescriptorInt(string name, LocalizableString locName)
            : this(name, locName, BuiltinType.NotUsed, UserInterfaceEditorType.Unknown) { }

        public _GGetVerticesPropertyDescriptorInt(string name, LocalizableString locName, BuiltinType type, UserInterfaceEditorType editor)
        {
            Name = name;
            DisplayName = locName.LocalText;
            Description = DisplayName;
            UnitType = type;
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), editor);
            ValueProvider = this;
        }

        public string MethodNum { get; set; } = "NumberOfVertices";
        public string MethodGet { get; set; } = "VertexAt";

        public override object getPropertyValue(object obj)
        {
            if (!(obj is TENTITY)) return null;
            object count = null;
            PropertyInfo countProperty = obj.GetType().GetProperty(MethodNum);
            if (countProperty != null) count = countProperty.GetValue(obj, null);
            else
            {
                MethodInfo countMethod = obj.GetType().GetMethod(MethodNum, new System.Type[0]);
                if (countMethod != null) count = countMethod.Invoke(obj, null);
            }
            MethodInfo get = obj.GetType().GetMethod(MethodGet, new[] { typeof(int) });
            if (count == null || get == null) return null;
            Point3dCollection points = new Point3dCollection();
            for (int i = 0; i < System.Convert.ToInt32(count); i++)
                points.Add((Point3d)get.Invoke(obj, new object[] { i }));
            return points;
        }
    }
}
