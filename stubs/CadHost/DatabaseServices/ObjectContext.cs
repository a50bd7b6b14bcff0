// Stand-in for the host's ObjectContext (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectContext
    {
        public ObjectContext(string name) { Name = name; }
        public string Name { get; }
    }
}
