// Stand-in for the host CAD program's SubentityId (a part of an entity: edge, face, ...): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct SubentityId
    {
        public SubentityId(SubentityType type, long index) { Type = type; IndexPtr = index; }
        public SubentityType Type { get; }
        public long IndexPtr { get; }
    }
}
