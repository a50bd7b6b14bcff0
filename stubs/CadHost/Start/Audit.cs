// Part of the host stand-in (not the real host): the audit of a drawing that a recover runs. It checks that each
// entity lies on an existing layer and is owned by a block; with fix on, a bad layer becomes "0" and a bad owner
// model space. It returns the log text the host prints (and writes to the .adt file when AUDITCTL=1).
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadHost
{
    internal static class Audit
    {
        internal static string Run(Database db, bool fix)
        {
            var log = new StringBuilder();
            int audited = 0, found = 0, fixedCount = 0;
            log.AppendLine("Auditing Header");
            log.AppendLine("Auditing Tables");
            log.AppendLine("Auditing Entities");
            var layer0 = db.FindLayer("0");
            var modelSpace = ((BlockTable)db.Lookup(db.BlockTableId.Handle.Value))[BlockTableRecord.ModelSpace];
            foreach (var entity in db.AllObjects().OfType<Entity>().Where(e => !e.IsErased))
            {
                audited++;
                if (!(entity.LayerId.IsValid && db.Lookup(entity.LayerId.Handle.Value) is LayerTableRecord))
                {
                    found++;
                    log.AppendLine(entity.GetType().Name + "(" + entity.Handle + ") Layer not valid; set to 0");
                    if (fix) { entity.LayerId = layer0; fixedCount++; }
                }
                if (!(entity.OwnerId.IsValid && db.Lookup(entity.OwnerId.Handle.Value) is BlockTableRecord))
                {
                    found++;
                    log.AppendLine(entity.GetType().Name + "(" + entity.Handle + ") Owner not valid; set to model space");
                    if (fix) { ((BlockTableRecord)db.Lookup(modelSpace.Handle.Value)).AppendEntity(entity); fixedCount++; }
                }
            }
            log.AppendLine("Total objects audited " + audited);
            log.AppendLine("Total errors found " + found + " fixed " + fixedCount);
            return log.ToString();
        }
    }
}
