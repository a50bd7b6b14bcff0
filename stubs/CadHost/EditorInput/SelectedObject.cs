// Stand-in for the host CAD program's SelectedObject: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public class SelectedObject
    {
        public SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }
}
