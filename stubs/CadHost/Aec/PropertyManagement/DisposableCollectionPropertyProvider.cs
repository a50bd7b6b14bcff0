// Stand-in for the host's property framework (DisposableCollectionPropertyProvider): not the real
// host. A provider over a collection object: one property an item ("Item 1", "Item 2", ...).
using System.Collections;

namespace Autodesk.Aec.PropertyManagement
{
    public class DisposableCollectionPropertyProvider : SimplePropertyProvider
    {
        public DisposableCollectionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(parentProvider)
        {
            m_objProps1 = new CollectionProperties(obj1);
            m_objProps2 = new CollectionProperties(obj2);
            Name = obj1 == null ? "" : obj1.GetType().Name;
        }

        private class ItemDescriptor : SimplePropertyDescriptor
        {
            private readonly int m_index;
            public ItemDescriptor(int index) { m_index = index; Name = "Item " + (index + 1); DisplayName = Name; Description = Name; }
            public override object getPropertyValue(object obj)
            {
                int i = 0;
                if (obj is IEnumerable items)
                    foreach (object item in items)
                        if (i++ == m_index) return item;
                return null;
            }
        }

        private class CollectionProperties : SimpleObjectProperties
        {
            public CollectionProperties(object obj) : base(obj) { }
            protected override void addPropertyDescriptors()
            {
                int n = 0;
                if (TargetObject is IEnumerable items)
                    foreach (object item in items) m_properties.Add(new ItemDescriptor(n++));
            }
        }
    }
}
