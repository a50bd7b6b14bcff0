// Stand-in for the building-design layer's in-place edit queries: not the real host. The edit mode is the
// first (not erased) InplaceEditor object of the drawing.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public static class InplaceEditorUtilities
    {
        private static InplaceEditor Editor(Database db)
        {
            foreach (DBObject obj in db.AllObjects())
                if (obj is InplaceEditor e && !e.IsErased) return e;
            return null;
        }

        /// <summary>The in-place editor's id, or ObjectId.Null when nothing is edited in place.</summary>
        public static Autodesk.AutoCAD.DatabaseServices.ObjectId InplaceEditorIdInInPlaceEditMode(Database db) => Editor(db)?.ObjectId ?? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;

        /// <summary>The entity edited in place, or ObjectId.Null.</summary>
        public static Autodesk.AutoCAD.DatabaseServices.ObjectId EntityIdInInPlaceEditMode(Database db) => Editor(db)?.Entity ?? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;

        /// <summary>The entities edited in place (empty when none).</summary>
        public static ObjectIdCollection GetInplaceEditEntitiesInInPlaceEditMode(Database db)
        {
            var ids = new ObjectIdCollection();
            InplaceEditor e = Editor(db);
            if (e != null && !e.Entity.IsNull) ids.Add(e.Entity);
            return ids;
        }
    }
}
