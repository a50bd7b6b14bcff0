// Stand-in for the host's property framework (_GSimplePropertyProvider): not the real host.
using System;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>A provider whose object properties are a TPROPS made for each object.</summary>
    public class _GSimplePropertyProvider<TPROPS, TTYPE> : SimplePropertyProvider
        where TPROPS : IObjectProperties
    {
        public _GSimplePropertyProvider() { ClassType = typeof(TTYPE); }

        public _GSimplePropertyProvider(bool multiObject) { ClassType = typeof(TTYPE); MultiObject = multiObject; }

        public _GSimplePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : this(obj1, obj2, parentProvider, false, false) { }

        public _GSimplePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider, bool multiObject, bool handlesSelectionFilterChanges)
            : base(parentProvider)
        {
            ClassType = typeof(TTYPE);
            MultiObject = multiObject;
            HandlesSelectionFilterChanges = handlesSelectionFilterChanges;
            m_objProps1 = create(obj1, parentProvider == null ? null : parentProvider.objectPropertiesAt(0));
            m_objProps2 = create(obj2, parentProvider == null ? null : parentProvider.objectPropertiesAt(1));
            Name = getLocalString();
            LocalName = new LocalizableString(Name);
        }

        public bool MultiObject { get; }
        public bool HandlesSelectionFilterChanges { get; }

        private static IObjectProperties create(object obj, IObjectProperties parent)
        {
            if (parent != null)
                return (IObjectProperties)Activator.CreateInstance(typeof(TPROPS), obj, parent);
            return (IObjectProperties)Activator.CreateInstance(typeof(TPROPS), obj);
        }

        protected virtual string getLocalString() => typeof(TTYPE).Name;

        internal string getLocalizedName() => getLocalString();
    }
}
