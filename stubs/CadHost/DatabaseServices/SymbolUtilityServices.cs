// Stand-in for the host CAD program's SymbolUtilityServices: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database db) => ((BlockTable)db.Lookup(db.BlockTableId.Handle.Value))[BlockTableRecord.ModelSpace];
    }
}
