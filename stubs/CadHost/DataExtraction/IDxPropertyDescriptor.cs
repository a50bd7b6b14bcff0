// Stand-in for the host's data-extraction API (a property found on a type): not the real host.
namespace Autodesk.AutoCAD.DataExtraction
{
    public interface IDxPropertyDescriptor
    {
        string GlobalName { get; }
        string DisplayName { get; }
        /// <summary>What kind of property it is (a BlockAttributePropertyDescriptor for an attribute).</summary>
        object PropertyDescriptor { get; }
    }
}
