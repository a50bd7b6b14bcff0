// Stand-in for the host's property framework (IPropertyProvider): not the real host.
namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>Lists and reads the properties of one or two objects of one kind.</summary>
    public interface IPropertyProvider
    {
        string Name { get; }
        string DisplayName { get; }
        IPropertyProvider ParentProvider { get; }
        IObjectProperties objectPropertiesAt(int index);
        bool collectPropertyDescriptors();
        bool collectValues();
        bool collectProperties();
        bool arePropertiesEquivalent();
    }
}
