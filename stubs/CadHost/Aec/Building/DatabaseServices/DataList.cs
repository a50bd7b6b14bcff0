// Stand-in for the building-systems layer's catalog constant list (the values a field may take): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataList
    {
        internal DataList(DataFieldCollection fields) { DataFields = fields; }

        public DataFieldCollection DataFields { get; }
    }
}
