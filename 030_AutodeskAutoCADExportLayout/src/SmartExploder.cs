/*
 * Explodes a block reference into in-memory pieces and appends each piece that is an entity to the
 * block record owning the reference. Each appended piece is registered with the top transaction if
 * one is open and, when asked, made non-annotative at the given viewport scale. The new ids
 * collect in ExplodeResultIds, and Exploded reports whether that collection holds any.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Explodes a block reference into the block that owns it, making the pieces non-annotative at
    /// the viewport's scale; the new pieces' ids are kept.
    /// </summary>
    internal sealed class SmartExploder
    {
        internal SmartExploder()
        {
            ExplodeResultIds = new ObjectIdCollection();
        }

        internal bool Exploded { get; private set; }
        internal ObjectIdCollection ExplodeResultIds { get; private set; }

        internal void ExplodeAndAppend(BlockReference br, double vpCustomScale, bool makeNonAnnotative,
            bool eraseNestedBlockRefs, bool appendToOwner, bool explodeAttributes)
        {
            Exploded = false;
            if (br == null || br.Database == null)
            {
                return;
            }
            DBObjectCollection pieces = new DBObjectCollection();
            // Explode fills the collection with new objects that are not yet in the database; the
            // reference itself is left in place.
            br.Explode(pieces);
            if (pieces.Count == 0)
            {
                return;
            }
            BlockTableRecord owner = appendToOwner ? br.OwnerId.GetObject(OpenMode.ForWrite) as BlockTableRecord : null;
            // Each appended entity must be added to the open transaction so that it is committed
            // or rolled back together with the transaction's other changes.
            Transaction trans = br.Database.TransactionManager.TopTransaction;
            foreach (DBObject piece in pieces)
            {
                Entity e = piece as Entity;
                if (e == null || owner == null)
                {
                    continue;
                }
                ExplodeResultIds.Add(owner.AppendEntity(e));
                if (trans != null)
                {
                    trans.AddNewlyCreatedDBObject(e, true);
                }
                if (makeNonAnnotative)
                {
                    AnnoObjectHandler.MakeNonAnnotative(e, vpCustomScale);
                }
            }
            Exploded = ExplodeResultIds.Count > 0;
        }
    }
}
