// Stand-in for the host's property provider manager: not the real host. Holds the registered
// factories (keyed by their type) and asks them for the providers of an object.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Aec.PropertyManagement
{
    public class PropertyProviderManager
    {
        private static PropertyProviderManager s_instance;
        private readonly List<Type> m_types = new List<Type>();
        private readonly Dictionary<Type, IPropertyProviderFactory> m_factories = new Dictionary<Type, IPropertyProviderFactory>();

        public static PropertyProviderManager getInstance() => s_instance ?? (s_instance = new PropertyProviderManager());

        /// <summary>Creates the factory from its type and keeps it; a type registered twice is refused.</summary>
        public void registerCustomProviderFactory(Type factoryType)
        {
            if (factoryType == null) throw new ArgumentNullException(nameof(factoryType));
            if (m_factories.ContainsKey(factoryType)) throw new ArgumentException("Factory already registered: " + factoryType.FullName);
            IPropertyProviderFactory factory = Activator.CreateInstance(factoryType) as IPropertyProviderFactory;
            if (factory == null) throw new ArgumentException("Not a property provider factory: " + factoryType.FullName);
            m_factories.Add(factoryType, factory);
            m_types.Add(factoryType);
        }

        public void unregisterCustomProviderFactory(Type factoryType)
        {
            if (factoryType == null || !m_factories.Remove(factoryType)) throw new ArgumentException("Factory not registered: " + factoryType);
            m_types.Remove(factoryType);
        }

        /// <summary>The registered factory types, in registration order.</summary>
        public IList<Type> RegisteredFactoryTypes => m_types.AsReadOnly();

        public IPropertyProviderFactory getFactory(Type factoryType) => m_factories.TryGetValue(factoryType, out var f) ? f : null;

        /// <summary>The provider of the first registered factory that makes one for the two objects
        /// (the name and category narrow nothing here); else null.</summary>
        public IPropertyProvider createProvider(object obj1, object obj2, string name, string category, IPropertyProvider parent)
        {
            foreach (Type type in m_types)
            {
                IPropertyProvider provider = m_factories[type].createProvider(obj1, obj2, parent);
                if (provider != null) return provider;
            }
            return null;
        }

        /// <summary>The providers that the registered factories make for the object (a factory that
        /// throws gives none).</summary>
        public IList<IPropertyProvider> getProviders(object obj)
        {
            List<IPropertyProvider> providers = new List<IPropertyProvider>();
            foreach (Type type in m_types)
            {
                try
                {
                    IPropertyProvider provider = m_factories[type].createProvider(obj, null, null);
                    if (provider != null) providers.Add(provider);
                }
                catch (Exception) { }
            }
            return providers;
        }

        /// <summary>Each provider's properties of the object: (provider name, property name, value).</summary>
        public IList<Tuple<string, string, object>> getProperties(object obj)
        {
            List<Tuple<string, string, object>> result = new List<Tuple<string, string, object>>();
            foreach (IPropertyProvider provider in getProviders(obj))
            {
                if (!provider.collectPropertyDescriptors()) continue;
                provider.collectValues();
                IObjectProperties props = provider.objectPropertiesAt(0);
                if (props == null || props.PropertyDescriptors == null) continue;
                foreach (IPropertyDescriptor descriptor in props.PropertyDescriptors)
                    result.Add(Tuple.Create(provider.Name, descriptor.Name, props.getValue(descriptor)));
            }
            return result;
        }
    }
}
