// Stand-in for the host CAD program's SymbolTableRecord: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class SymbolTableRecord : DBObject
    {
        private string name = "";

        public virtual string Name { get => name; set { AssertWriteEnabled(); name = value ?? ""; } }
        public bool IsDependent => name.Contains("|");
        public bool IsResolved => true;
    }
}
