// Stand-in for the host's data item of one drawing object: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Windows.Data
{
    public class DataItem : IDataItem
    {
        internal DataItem(ObjectId id) { ObjectId = id; }

        public ObjectId ObjectId { get; }
    }
}
