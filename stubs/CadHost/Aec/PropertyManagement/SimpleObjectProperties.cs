// Stand-in for the host's property framework (SimpleObjectProperties): not the real host.
using System;
using System.Collections;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>The properties of one object: addPropertyDescriptors fills m_properties (the descriptor
    /// list, null until collected), collectValues reads each descriptor's value from the target object into
    /// m_propValues (a descriptor that gives nothing for an id is handed the object opened from it).</summary>
    public class SimpleObjectProperties : IObjectProperties
    {
        protected ArrayList m_properties;
        protected Hashtable m_propValues = new Hashtable();

        public SimpleObjectProperties() { }

        public SimpleObjectProperties(object obj) { TargetObject = obj; }

        public SimpleObjectProperties(object obj, IObjectProperties parent) { TargetObject = obj; Parent = parent; }

        public object TargetObject { get; set; }
        public IObjectProperties Parent { get; set; }
        public Type ClassType { get; set; }

        public ArrayList PropertyDescriptors { get => m_properties; set => m_properties = value; }

        public Hashtable PropertyValues => m_propValues;

        private string m_name;
        public string Name { get => m_name ?? (useParentName() && Parent != null ? Parent.Name : getLocalString()); set => m_name = value; }
        public string DisplayName { get; set; }

        public virtual void collectPropertyDescriptors()
        {
            if (m_properties != null)
                return;
            m_properties = new ArrayList();
            addPropertyDescriptors();
        }

        public virtual bool collectValues()
        {
            if (m_properties == null)
                return false;
            m_propValues.Clear();
            foreach (IPropertyDescriptor descriptor in m_properties)
                m_propValues[descriptor] = TargetObject == null ? null : descriptor.getValue(TargetObject) ?? valueOfOpenedObject(descriptor);
            return true;
        }

        /// <summary>The descriptor's value of the object that the target id names (null for a target that is no id).</summary>
        private object valueOfOpenedObject(IPropertyDescriptor descriptor)
        {
            if (!PropertyUtilities.isObjectId(TargetObject) && !PropertyUtilities.isAecObjectId(TargetObject))
                return null;
            Autodesk.AutoCAD.DatabaseServices.ObjectId id = PropertyUtilities.getObjectId(TargetObject);
            if (id.IsNull)
                return null;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = id.Database.TransactionManager.StartTransaction())
            {
                object value = descriptor.getValue(tr.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                tr.Commit();
                return value;
            }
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
