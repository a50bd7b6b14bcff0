// Stand-in for the host's property framework (SimplePropertyProvider): not the real host.
using System;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>A provider over the properties of two objects (the second may be null).</summary>
    public class SimplePropertyProvider : IPropertyProvider
    {
        protected IObjectProperties m_objProps1;
        protected IObjectProperties m_objProps2;

        public SimplePropertyProvider() { }

        public SimplePropertyProvider(IPropertyProvider parentProvider) { ParentProvider = parentProvider; }

        /// <summary>Which of the two objects.</summary>
        public enum ObjectIndex
        {
            Object1 = 0,
            Object2 = 1,
            First = 0,
            Second = 1,
        }

        private string m_name;

        public IPropertyProvider ParentProvider { get; protected set; }

        /// <summary>How many object slots the provider has (1 or 2), a slot whose object is null counted too.</summary>
        public int ObjectCount => (m_objProps1 != null ? 1 : 0) + (m_objProps2 != null ? 1 : 0);

        public virtual bool supportsType(Type type) => ClassType != null && type != null && ClassType.IsAssignableFrom(type);

        protected virtual string getName() => m_name;
        public Type ClassType { get; set; }
        public LocalizableString LocalName { get; set; }
        public string Name { get => getName(); set => m_name = value; }
        private string m_displayName;
        public string DisplayName { get => m_displayName ?? (LocalName == null ? Name : LocalName.LocalText); set => m_displayName = value; }
        public string Description { get; set; }
        /// <summary>Whether only the properties whose values differ between the two objects are shown.</summary>
        public bool DifferencesOnly { get; set; }

        /// <summary>True when both objects give equal values for every descriptor of the first's properties.</summary>
        protected virtual bool impArePropertiesEquivalent(object obj1, object obj2)
        {
            if (m_objProps1 == null || m_objProps2 == null) return false;
            m_objProps1.TargetObject = obj1;
            m_objProps2.TargetObject = obj2;
            return arePropertiesEquivalent();
        }

        public IObjectProperties objectPropertiesAt(int index) => index == 0 ? m_objProps1 : index == 1 ? m_objProps2 : null;

        /// <summary>Gives the objects' properties the provider's class type.</summary>
        protected void transferCommonProperties()
        {
            if (m_objProps1 is SimpleObjectProperties p1 && ClassType != null) p1.ClassType = ClassType;
            if (m_objProps2 is SimpleObjectProperties p2 && ClassType != null) p2.ClassType = ClassType;
        }

        public virtual bool collectPropertyDescriptors()
        {
            if (m_objProps1 == null)
                return false;
            m_objProps1.collectPropertyDescriptors();
            // The two objects are compared by the same descriptors: the first object's.
            if (m_objProps2 != null && m_objProps2.PropertyDescriptors == null)
                m_objProps2.PropertyDescriptors = m_objProps1.PropertyDescriptors;
            return m_objProps1.PropertyDescriptors != null;
        }

        public virtual bool collectValues() => readValues();

        private bool readValues()
        {
            bool ok = m_objProps1 != null && m_objProps1.collectValues();
            if (m_objProps2 != null)
                m_objProps2.collectValues();
            return ok;
        }

        /// <summary>Reads the values of the given objects (the targets of the two object properties).</summary>
        protected virtual bool collectValues(object obj1, object obj2)
        {
            if (m_objProps1 != null) m_objProps1.TargetObject = obj1;
            if (m_objProps2 != null) m_objProps2.TargetObject = obj2;
            return readValues();
        }

        public virtual bool collectProperties() => collectPropertyDescriptors() && collectValues();

        /// <summary>True when both objects give equal values for every descriptor.</summary>
        public virtual bool arePropertiesEquivalent()
        {
            if (!collectProperties() || m_objProps2 == null)
                return false;
            foreach (IPropertyDescriptor descriptor in m_objProps1.PropertyDescriptors)
                if (!PropertyUtilities.valuesAreEqual(m_objProps1.getValue(descriptor), m_objProps2.getValue(descriptor)))
                    return false;
            return true;
        }
    }
}
