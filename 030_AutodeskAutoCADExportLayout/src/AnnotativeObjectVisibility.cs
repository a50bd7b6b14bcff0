/*
 * Filters a set of object ids down to those a given viewport would show, judged by annotation
 * scale. FilterOutAnnoObjectsNotVisible opens the viewport and each entity in one transaction. It
 * keeps every entity when the id does not open as a Viewport or ANNOALLVISIBLE is nonzero.
 * Otherwise it asks VisibilityState, which lets non-annotative entities and annotative ones
 * carrying the viewport's scale through.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    internal enum AnnoObjectVisibilityState
    {
        NotAnnotative,
        Visible,
        NotVisible
    }

    /// <summary>
    /// Whether an annotative object shows in a viewport: it does when it supports the viewport's
    /// annotation scale, or when ANNOALLVISIBLE shows every scale.
    /// </summary>
    internal static class AnnotativeObjectVisibility
    {
        internal static bool CurrentLayoutAnnoAllVisible(Database db, Transaction trans)
        {
            return System.Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("ANNOALLVISIBLE")) != 0;
        }

        internal static AnnoObjectVisibilityState VisibilityState(Entity ent, Viewport vp, Transaction trans)
        {
            if (!AnnoObjectHandler.IsObjectAnnotative(ent))
            {
                return AnnoObjectVisibilityState.NotAnnotative;
            }
            return ent.HasContext(vp.AnnotationScale) ? AnnoObjectVisibilityState.Visible : AnnoObjectVisibilityState.NotVisible;
        }

        /// <summary>A new collection without the annotative objects that the viewport does not show.</summary>
        internal static ObjectIdCollection FilterOutAnnoObjectsNotVisible(ObjectIdCollection ids, ObjectId viewportId)
        {
            ObjectIdCollection kept = new ObjectIdCollection();
            using (Transaction trans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport vp = trans.GetObject(viewportId, OpenMode.ForRead, false, true) as Viewport;
                // A null vp makes every entity count as visible; this also means VisibilityState
                // is never reached with a null viewport.
                bool allVisible = vp == null || CurrentLayoutAnnoAllVisible(viewportId.Database, trans);
                foreach (ObjectId id in ids)
                {
                    // Ids that do not open as an Entity are left out of the result.
                    Entity ent = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
                    if (ent == null)
                    {
                        continue;
                    }
                    // NotAnnotative passes as well as Visible, so only an annotative entity
                    // lacking the viewport's scale is dropped.
                    if (allVisible || VisibilityState(ent, vp, trans) != AnnoObjectVisibilityState.NotVisible)
                    {
                        kept.Add(id);
                    }
                }
                trans.Commit();
            }
            return kept;
        }
    }
}
