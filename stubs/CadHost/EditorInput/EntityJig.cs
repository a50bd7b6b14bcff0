// Stand-in for the host CAD program's EntityJig: not the real host. Update moves the jig's entity.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }

        protected Entity Entity { get; }
        protected internal abstract bool Update();
        internal override bool UpdateJig() => Update();
    }
}
