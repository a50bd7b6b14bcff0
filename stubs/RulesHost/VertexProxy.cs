// Stand-in for the second CAD host's VertexProxy: not the real host.
namespace Inventor
{
    public class VertexProxy
    {
        public ObjectTypeEnum Type => ObjectTypeEnum.kVertexProxyObject;

        public Point Point { get; set; }
    }
}
