// Stand-in for the second CAD host's PartsList: not the real host.
namespace Inventor
{
    /// <summary>A table placed on a sheet: its position (top left corner) and its size, in database units.</summary>
    public class PartsList
    {
        public Point2d Position { get; set; } = new Point2d(0, 0);

        public double Width { get; set; }

        public double Height { get; set; }

        public Box2d RangeBox => new Box2d(new Point2d(Position.X, Position.Y - Height), new Point2d(Position.X + Width, Position.Y));
    }
}
