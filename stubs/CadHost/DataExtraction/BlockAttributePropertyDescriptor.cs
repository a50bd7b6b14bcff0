// Stand-in for the host's data-extraction API (marks a property that is a block attribute): not the real host.
namespace Autodesk.AutoCAD.DataExtraction
{
    public class BlockAttributePropertyDescriptor
    {
        public BlockAttributePropertyDescriptor(string tag) { Tag = tag; }
        public string Tag { get; }
    }
}
