// Stand-in for the host's data-extraction API (a column of extracted data): not the real host.
namespace Autodesk.AutoCAD.DataExtraction
{
    public interface IDxColumn
    {
        PropertyFlags Flags { get; set; }
    }
}
