// Stand-in for the host's property framework (SimplePropertyDescriptor): not the real host.
using System.Reflection;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>The base of the descriptors that a provider writes itself. Its value: the descriptor's
    /// own getValue(T) for an object of that T (null for other objects), else the object's public
    /// property named Name.</summary>
    public class SimplePropertyDescriptor : PropertyDescriptor, IPropertyValueProvider
    {
        public SimplePropertyDescriptor() { }

        public virtual object getPropertyValue(object obj)
        {
            if (obj == null) return null;
            for (System.Type t = GetType(); t != typeof(SimplePropertyDescriptor); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (m.Name != "getValue" || ps.Length != 1 || ps[0].ParameterType == typeof(object) || m.IsAbstract) continue;
                    return ps[0].ParameterType.IsInstanceOfType(obj) ? m.Invoke(this, new[] { obj }) : null;
                }
            }
            PropertyInfo property = obj.GetType().GetProperty(Name ?? "", BindingFlags.Public | BindingFlags.Instance);
            return property == null ? null : property.GetValue(obj, null);
        }

        public override object getValue(object obj) => ValueProvider != null ? ValueProvider.getPropertyValue(obj) : getPropertyValue(obj);
    }
}
