// Stand-in for the building-design layer's in-place editor object: not the real host. While one is in the drawing
// (drawing text: "InplaceEditor Entity=<handle>"), that entity is being edited in place.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class InplaceEditor : DBObject
    {
        private Autodesk.AutoCAD.DatabaseServices.ObjectId entity;

        public Autodesk.AutoCAD.DatabaseServices.ObjectId Entity { get => entity; set { AssertWriteEnabled(); entity = value; } }
    }
}
