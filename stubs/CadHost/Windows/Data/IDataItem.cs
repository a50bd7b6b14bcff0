// Stand-in for the host's UI data item (an object as the ribbon's bindings see it): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Windows.Data
{
    public interface IDataItem
    {
        ObjectId ObjectId { get; }
    }
}
