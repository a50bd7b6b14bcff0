// Stand-in for the host's property framework (_GCOMPropertyDescriptor): not the real host. Reads
// the named property from the entity's automation object (else from the entity itself).
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.Aec.PropertyManagement
{
    public class _GCOMPropertyDescriptor<TENTITY, TCOM> : SimplePropertyDescriptor
        where TENTITY : DBObject
    {
        public _GCOMPropertyDescriptor(string property, LocalizableString locName)
            : this(property, locName, BuiltinType.NotUsed, UserInterfaceEditorType.Unknown) { }

        /// <summary>A point value (the automation object gives it as x, y, z numbers) is made a Point3d.</summary>
        public _GCOMPropertyDescriptor(string property, LocalizableString locName, bool isPoint)
            : this(property, locName, BuiltinType.NotUsed, UserInterfaceEditorType.Unknown)
        {
            m_isPoint = isPoint;
        }

        private readonly bool m_isPoint;

        public _GCOMPropertyDescriptor(string property, LocalizableString locName, BuiltinType unitType, UserInterfaceEditorType editor)
        {
            Name = property;
            DisplayName = locName.LocalText;
            Description = DisplayName;
            UnitType = unitType;
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), editor);
            ValueProvider = this;
        }

        public override object getPropertyValue(object obj)
        {
            TENTITY entity = obj as TENTITY;
            if (entity == null) return null;
            if (entity.AcadObject is TCOM && entity.AcadObject is IAcadObject acadObj)
                return getValueInterop(acadObj);
            object value = readProperty(entity);
            if (m_isPoint && value is double[] xyz && xyz.Length == 3) return new Autodesk.AutoCAD.Geometry.Point3d(xyz);
            return value;
        }

        protected virtual object getValueInterop(IAcadObject acadObj) => readProperty(acadObj);

        private object readProperty(object target)
        {
            PropertyInfo property = target.GetType().GetProperty(Name, BindingFlags.Public | BindingFlags.Instance);
            return property == null ? null : property.GetValue(target, null);
        }
    }
}
