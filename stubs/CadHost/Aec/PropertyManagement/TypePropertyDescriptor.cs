// Stand-in for the host's property framework (TypePropertyDescriptor): not the real host. Its value
// is the label added for the object's runtime type.
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.PropertyManagement
{
    public class TypePropertyDescriptor : SimplePropertyDescriptor
    {
        private readonly Dictionary<Type, string> m_labels = new Dictionary<Type, string>();

        public TypePropertyDescriptor(string displayName)
        {
            Name = "Type";
            DisplayName = displayName;
            Description = displayName;
            ValueProvider = this;
        }

        public void Add(Type type, string label) { m_labels[type] = label; }

        public string GetTypeName(Type type) => m_labels.TryGetValue(type, out var label) ? label : null;

        public override object getPropertyValue(object obj)
        {
            if (obj == null) return null;
            return m_labels.TryGetValue(obj.GetType(), out var label) ? label : null;
        }
    }
}
