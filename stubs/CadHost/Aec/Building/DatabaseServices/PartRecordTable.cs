// Stand-in for the building-systems layer's query result (records of catalog parts): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class PartRecordTable
    {
        public DataRecordCollection DataRecords { get; } = new DataRecordCollection();
    }
}
