// Stand-in for the host's property framework (SimplePropertyDescriptor): not the real host.
namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>The base of the descriptors that a provider writes itself.</summary>
    public class SimplePropertyDescriptor : PropertyDescriptor
    {
        public SimplePropertyDescriptor() { }
    }
}
