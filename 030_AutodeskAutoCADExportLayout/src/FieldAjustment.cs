/*
 * Rewrites object references inside the field codes of cloned MText. For each source id that was
 * cloned, the clone's contents are scanned for object-id tokens. Each token's hex handle is looked
 * up in the source drawing, and if that object was cloned too, the token is rewritten with the
 * clone's handle.
 */
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Fields in cloned text name objects of the source drawing by handle; they are pointed at the
    /// clones of those objects in the new drawing.
    /// </summary>
    internal static class FieldAjustment
    {
        /// <summary>
        /// Captures the hex handle after the object-id keyword. For example, a token carrying 2A3
        /// refers to handle 0x2A3 in the source drawing.
        /// </summary>
        private static readonly Regex ObjIdField = new Regex(@"\\_ObjId\s+([0-9A-Fa-f]+)");

        internal static void AdjustFieldText(Database sourceDb, Database targetDb, IdMapping idMap, ObjectIdCollection sourceIds)
        {
            foreach (ObjectId sourceId in sourceIds)
            {
                if (!idMap.Contains(sourceId))
                {
                    continue;
                }
                ObjectId cloneId = idMap[sourceId].Value;
                MText text = cloneId.IsValid ? cloneId.GetObject(OpenMode.ForRead) as MText : null;
                if (text == null || text.Contents.IndexOf("%<") < 0)
                {
                    continue;
                }
                string contents = ObjIdField.Replace(text.Contents, delegate (Match m)
                {
                    ObjectId referenced;
                    if (!sourceDb.TryGetObjectId(new Handle(System.Convert.ToInt64(m.Groups[1].Value, 16)), out referenced) || !idMap.Contains(referenced))
                    {
                        // A handle that is not found, or an object that was left out of the clone,
                        // keeps its token unchanged.
                        return m.Value;
                    }
                    ObjectId mapped = idMap[referenced].Value;
                    return mapped.IsNull ? m.Value : @"\_ObjId " + mapped.Handle.ToString();
                });
                if (contents != text.Contents)
                {
                    text.UpgradeOpen();
                    text.Contents = contents;
                }
            }
        }
    }
}
