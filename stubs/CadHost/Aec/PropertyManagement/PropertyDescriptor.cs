// Stand-in for the host's property framework (PropertyDescriptor): not the real host.
using System.Collections.Specialized;
using System.Reflection;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>A property's names, types and editor; its value comes from the value provider,
    /// else from the object's public property of the same name.</summary>
    public class PropertyDescriptor : IPropertyDescriptor
    {
        public PropertyDescriptor() { }

        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string EditorType { get; set; }
        public string ReturnType { get; set; }
        public StringCollection ExplicitReturnTypes { get; set; } = new StringCollection();
        public BuiltinType UnitType { get; set; }
        public CompareType CompareType { get; set; }
        public bool UsedInCompare { get; set; } = true;
        public IPropertyValueProvider ValueProvider { get; set; }

        public virtual object getValue(object obj)
        {
            if (ValueProvider != null)
                return ValueProvider.getPropertyValue(obj);
            if (obj == null || Name == null)
                return null;
            PropertyInfo property = obj.GetType().GetProperty(Name, BindingFlags.Public | BindingFlags.Instance);
            return property == null ? null : property.GetValue(obj, null);
        }

        public override string ToString() => Name;
    }
}
