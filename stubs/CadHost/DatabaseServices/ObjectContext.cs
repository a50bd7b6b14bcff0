// Stand-in for the host CAD program's ObjectContext (a context an object can be shown in, e.g. an annotation
// scale): not the real host. Here it is a drawing object, so that the plain drawing text can hold contexts.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class ObjectContext : DBObject
    {
        private string name = "";

        public virtual string Name { get => name; set { AssertWriteEnabled(); name = value; } }

        public abstract string CollectionName { get; }
    }
}
