// Stand-in for the host's property framework (IPropertyValueProvider): not the real host.
namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>Reads a descriptor's value from an object.</summary>
    public interface IPropertyValueProvider
    {
        object getPropertyValue(object obj);
    }
}
