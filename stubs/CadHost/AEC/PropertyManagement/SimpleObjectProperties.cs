// Stand-in for the host's property framework (SimpleObjectProperties): not the real host.
using System;
using System.Collections;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>The properties of one object: addPropertyDescriptors fills m_properties, collectValues
    /// reads each descriptor's value from the target object into m_propValues.</summary>
    public class SimpleObjectProperties : IObjectProperties
    {
        protected ArrayList m_properties = new ArrayList();
        protected Hashtable m_propValues = new Hashtable();
        private ArrayList m_descriptors;

        public SimpleObjectProperties() { }

        public SimpleObjectProperties(object obj) { TargetObject = obj; }

        public SimpleObjectProperties(object obj, IObjectProperties parent) { TargetObject = obj; Parent = parent; }

        public object TargetObject { get; set; }
        public IObjectProperties Parent { get; set; }
        public Type ClassType { get; set; }

        public ArrayList PropertyDescriptors { get => m_descriptors; set => m_descriptors = value; }

        public Hashtable Values => m_propValues;

        public string Name => useParentName() && Parent != null ? Parent.Name : getLocalString();

        public virtual void collectPropertyDescriptors()
        {
            if (m_descriptors != null)
                return;
            m_properties.Clear();
            addPropertyDescriptors();
            m_descriptors = m_properties;
        }

        public virtual bool collectValues()
        {
            if (m_descriptors == null)
                return false;
            m_propValues.Clear();
            foreach (IPropertyDescriptor descriptor in m_descriptors)
                m_propValues[descriptor] = TargetObject == null ? null : descriptor.getValue(TargetObject);
            return true;
        }

        public virtual object getValue(IPropertyDescriptor descriptor) => m_propValues[descriptor];

        /// <summary>The value as text (invariant culture).</summary>
        public virtual string getFormattedValue(IPropertyDescriptor descriptor) =>
            System.Convert.ToString(getValue(descriptor), System.Globalization.CultureInfo.InvariantCulture);

        protected virtual void addPropertyDescriptors() { }

        protected virtual string getLocalString() => ClassType == null ? GetType().Name : ClassType.Name;

        protected virtual bool useParentName() => false;
    }
}
