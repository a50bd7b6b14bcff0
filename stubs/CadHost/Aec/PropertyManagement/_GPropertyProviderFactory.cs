// Stand-in for the host's property framework (_GPropertyProviderFactory): not the real host.
using System;
using System.Collections;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>Makes a TPROVIDER (constructed with the two objects and the parent) for objects of TTYPE.</summary>
    public class _GPropertyProviderFactory<TPROVIDER, TTYPE> : IPropertyProviderFactory
        where TPROVIDER : IPropertyProvider
    {
        private readonly PropertyCollectionBehaviorType m_behavior;
        private readonly bool m_supportsSubclassesForValidity = true;

        public _GPropertyProviderFactory() : this(PropertyCollectionBehaviorType.BehaviorSingle) { }

        public _GPropertyProviderFactory(PropertyCollectionBehaviorType behavior) { m_behavior = behavior; }

        public _GPropertyProviderFactory(bool supportsSubclassesForValidity)
            : this(PropertyCollectionBehaviorType.BehaviorSingle)
        {
            m_supportsSubclassesForValidity = supportsSubclassesForValidity;
        }

        public PropertyCollectionBehaviorType Behavior => m_behavior;

        /// <summary>The behavior a factory has unless it names another.</summary>
        protected const PropertyCollectionBehaviorType BehaviorType = PropertyCollectionBehaviorType.BehaviorSingle;

        public virtual ArrayList SupportedTypes => new ArrayList { typeof(TTYPE) };

        public virtual IPropertyProvider createProvider(object object1, object object2, IPropertyProvider parent)
        {
            if (object1 == null && object2 == null)
                return null;
            if (!isValid(object1) || !isValid(object2))
                return null;
            return (IPropertyProvider)Activator.CreateInstance(typeof(TPROVIDER), object1, object2, parent);
        }

        protected virtual bool isValid(object obj) => isValid(obj, !m_supportsSubclassesForValidity);

        /// <summary>Null passes; else the object is a TTYPE (exactly that class when asked for a unique
        /// class instance).</summary>
        protected bool isValid(object obj, bool uniqueClassInstance)
        {
            if (obj == null)
                return true;
            return uniqueClassInstance ? obj.GetType() == typeof(TTYPE) : obj is TTYPE;
        }
    }
}
