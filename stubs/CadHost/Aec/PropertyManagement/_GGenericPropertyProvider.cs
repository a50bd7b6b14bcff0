// Stand-in for the host's property framework (_GGenericPropertyProvider): not the real host. A
// provider whose descriptors are the class descriptor's properties of TTYPE.
namespace Autodesk.Aec.PropertyManagement
{
    public class _GGenericPropertyProvider<TTYPE> : _GSimplePropertyProvider<_GGenericPropertyProvider<TTYPE>.GenericObjectProperties, TTYPE>
    {
        public _GGenericPropertyProvider() { }

        public _GGenericPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider) { }

        public class GenericObjectProperties : _GSimpleObjectProperties<TTYPE>
        {
            public GenericObjectProperties(object obj) : base(obj) { }

            public GenericObjectProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

            protected override void addPropertyDescriptors()
            {
                m_properties.AddRange(PropertyUtilities.loadClassDescriptor(typeof(TTYPE)).LocalizableProperties);
            }
        }
    }
}
