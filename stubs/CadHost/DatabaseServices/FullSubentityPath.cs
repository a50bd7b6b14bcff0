// Stand-in for the host CAD program's FullSubentityPath (the inserts down to an entity, and a part of it): not
// the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct FullSubentityPath
    {
        private readonly ObjectId[] ids;

        public FullSubentityPath(ObjectId[] objectIds, SubentityId subentityId)
        {
            ids = (ObjectId[])objectIds.Clone();
            SubentId = subentityId;
        }

        public ObjectId[] GetObjectIds() => (ObjectId[])(ids ?? new ObjectId[0]).Clone();
        public SubentityId SubentId { get; }
    }
}
