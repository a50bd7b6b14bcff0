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

        /// <summary>How many objects the provider covers (1 or 2).</summary>
        public int ObjectCount => (m_objProps1?.TargetObject != null ? 1 : 0) + (m_objProps2?.TargetObject != null ? 1 : 0);

        public virtual bool supportsType(Type type) => ClassType != null && type != null && ClassType.IsAssignableFrom(type);

        protected virtual string getName() => m_name;
        public Type ClassType { get; set; }
        public LocalizableString LocalName { get; set; }
        public string Name { get => getName(); set => m_name = value; }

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
            if (m_objProps2 != null)
                m_objProps2.collectPropertyDescriptors();
            return m_objProps1.PropertyDescriptors != null;
        }

        public virtual bool collectValues()
        {
            bool ok = m_objProps1 != null && m_objProps1.collectValues();
            if (m_objProps2 != null)
                m_objProps2.collectValues();
            return ok;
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
