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

        public IPropertyProvider ParentProvider { get; protected set; }
        public Type ClassType { get; set; }
        public LocalizableString LocalName { get; set; }
        public string Name { get; set; }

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
