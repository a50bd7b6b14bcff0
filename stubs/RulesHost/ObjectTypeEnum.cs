// Stand-in for the second CAD host's ObjectTypeEnum: not the real host.
namespace Inventor
{
    public enum ObjectTypeEnum
    {
        kUnknownObject,
        kWorkPointObject,
        kWorkPointProxyObject,
        kVertexObject,
        kVertexProxyObject
    }
}
