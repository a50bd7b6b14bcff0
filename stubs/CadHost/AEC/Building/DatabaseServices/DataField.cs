// Stand-in for a building-systems data field: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataField
    {
        public DataField(Context context, ObjectId valueObjectId) { Context = context; ValueObjectId = valueObjectId; }

        public Context Context { get; }
        public ObjectId ValueObjectId { get; }
    }
}
