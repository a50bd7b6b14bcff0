// Stand-in for the second CAD host's Vertex: not the real host.
namespace Inventor
{
    public class Vertex
    {
        public ObjectTypeEnum Type => ObjectTypeEnum.kVertexObject;

        public Point Point { get; set; }
    }
}
