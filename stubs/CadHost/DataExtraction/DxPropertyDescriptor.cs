// Stand-in for the host's data-extraction API (a property found on a type): not the real host.
namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxPropertyDescriptor : IDxPropertyDescriptor
    {
        public DxPropertyDescriptor(string globalName, string displayName, object propertyDescriptor)
        {
            GlobalName = globalName;
            DisplayName = displayName;
            PropertyDescriptor = propertyDescriptor;
        }

        public string GlobalName { get; }
        public string DisplayName { get; }
        public object PropertyDescriptor { get; }
    }
}
