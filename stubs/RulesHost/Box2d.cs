// Stand-in for the second CAD host's Box2d: not the real host.
namespace Inventor
{
    public class Box2d
    {
        public Box2d(Point2d minPoint, Point2d maxPoint)
        {
            MinPoint = minPoint;
            MaxPoint = maxPoint;
        }

        public Point2d MinPoint { get; set; }

        public Point2d MaxPoint { get; set; }
    }
}
