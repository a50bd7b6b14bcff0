// Stand-in for the host's property framework (IPropertyDescriptor): not the real host.
namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>One property of an object kind: its names and how its value is read.</summary>
    public interface IPropertyDescriptor
    {
        string Name { get; set; }
        string DisplayName { get; set; }
        string Description { get; set; }
        object getValue(object obj);
    }
}
