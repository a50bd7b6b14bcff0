// Stand-in for the building-systems layer's catalog part table field: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataField
    {
        internal DataField(Context context, int index, DataSource source, double value)
        {
            Context = context; Index = index; RawDataSource = source; ValueDouble = value;
        }

        public Context Context { get; }
        public int Index { get; }
        public DataSource RawDataSource { get; }
        public double ValueDouble { get; }
    }
}
