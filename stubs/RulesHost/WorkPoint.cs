// Stand-in for the second CAD host's WorkPoint: not the real host.
namespace Inventor
{
    public class WorkPoint
    {
        public ObjectTypeEnum Type => ObjectTypeEnum.kWorkPointObject;

        public Point Point { get; set; }
    }
}
