// Stand-in for a building-systems data record: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataRecord
    {
        public DataFieldCollection DataFields { get; } = new DataFieldCollection();
    }
}
