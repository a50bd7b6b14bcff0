// Stand-in for the host's property framework (ClassDescriptor): not the real host. Describes a
// class by reflection: one descriptor a public readable property.
using System;
using System.Collections;
using System.Reflection;

namespace Autodesk.Aec.PropertyManagement
{
    public class ClassDescriptor
    {
        private readonly ArrayList m_properties = new ArrayList();

        public ClassDescriptor(Type type)
        {
            ClassType = type;
            LocalName = new LocalizableString(type.Name);
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length != 0)
                    continue;
                PropertyDescriptor descriptor = new PropertyDescriptor();
                descriptor.Name = property.Name;
                descriptor.DisplayName = property.Name;
                descriptor.Description = property.Name;
                descriptor.ReturnType = property.PropertyType.FullName;
                m_properties.Add(descriptor);
            }
        }

        public Type ClassType { get; }
        public LocalizableString LocalName { get; }
        public ArrayList LocalizableProperties => m_properties;

        public int findLocalizableMember(string name)
        {
            for (int i = 0; i < m_properties.Count; i++)
                if (((PropertyDescriptor)m_properties[i]).Name == name)
                    return i;
            return -1;
        }
    }
}
