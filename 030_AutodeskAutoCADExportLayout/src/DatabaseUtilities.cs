using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Small questions about database objects that the export asks everywhere.
    /// </summary>
    internal static class DatabaseUtilities
    {
        /// <summary>
        /// A block reference that inserts a real block: not a table, a dimension's block or an xref
        /// (objects that derive from BlockReference only for their drawn block).
        /// </summary>
        internal static bool IsTrueBlockReference(Entity ent)
        {
            BlockReference br = ent as BlockReference;
            if (br == null || ent is Table)
            {
                return false;
            }
            BlockTableRecord btr = br.BlockTableRecord.IsValid ? br.BlockTableRecord.GetObject(OpenMode.ForRead) as BlockTableRecord : null;
            return btr != null && !btr.IsFromExternalReference;
        }

        /// <summary>The name of the block a reference inserts, or null when it cannot be had.</summary>
        internal static string GetName(BlockReference br)
        {
            if (br == null || !br.BlockTableRecord.IsValid)
            {
                return null;
            }
            BlockTableRecord btr = br.BlockTableRecord.GetObject(OpenMode.ForRead) as BlockTableRecord;
            return btr == null ? null : btr.Name;
        }
    }
}
