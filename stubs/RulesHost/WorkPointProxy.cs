// Stand-in for the second CAD host's WorkPointProxy: not the real host.
namespace Inventor
{
    public class WorkPointProxy
    {
        public ObjectTypeEnum Type => ObjectTypeEnum.kWorkPointProxyObject;

        public Point Point { get; set; }
    }
}
