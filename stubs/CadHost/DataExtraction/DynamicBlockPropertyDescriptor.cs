// Stand-in for the host's data-extraction API (marks a property of a dynamic block): not the real host. The plain drawing text has no dynamic blocks.
namespace Autodesk.AutoCAD.DataExtraction
{
    public class DynamicBlockPropertyDescriptor
    {
        public DynamicBlockPropertyDescriptor(string name) { Name = name; }
        public string Name { get; }
    }
}
