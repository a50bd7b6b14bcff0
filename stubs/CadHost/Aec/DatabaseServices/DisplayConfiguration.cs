// Stand-in for the building-design layer's display configuration: not the real host. It names the display set
// used in the current view (drawing text: DisplaySetId=<handle>).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DisplayConfiguration : DBObject
    {
        private Autodesk.AutoCAD.DatabaseServices.ObjectId displaySetId;

        public Autodesk.AutoCAD.DatabaseServices.ObjectId DisplaySetId { get => displaySetId; set { AssertWriteEnabled(); displaySetId = value; } }
    }
}
