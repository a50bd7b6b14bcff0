// Stand-in for the building-systems layer's part table record (one size of a catalog part): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataRecord
    {
        internal DataRecord(DataPartLookup part, DataQuery sizes) { Part = part; Sizes = sizes; }

        internal DataPartLookup Part { get; }
        internal DataQuery Sizes { get; }
    }
}
