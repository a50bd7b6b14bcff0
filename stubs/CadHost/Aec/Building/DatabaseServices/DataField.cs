// Stand-in for the building-systems layer's catalog part table field: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    /// <summary>
    /// Holds a field's context, index, source and number, or else an object id.
    /// </summary>
    public class DataField
    {
        internal DataField(Context context, int index, DataSource source, double value)
        {
            Context = context; Index = index; RawDataSource = source; ValueDouble = value;
        }

        public DataField(Context context, Autodesk.AutoCAD.DatabaseServices.ObjectId valueObjectId) { Context = context; ValueObjectId = valueObjectId; }

        public Context Context { get; }
        public Autodesk.AutoCAD.DatabaseServices.ObjectId ValueObjectId { get; }
        public int Index { get; }
        public DataSource RawDataSource { get; }
        public double ValueDouble { get; }
    }
}
