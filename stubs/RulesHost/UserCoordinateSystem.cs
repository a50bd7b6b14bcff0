// Stand-in for the second CAD host's UserCoordinateSystem: not the real host.
namespace Inventor
{
    public class UserCoordinateSystem
    {
        public string Name { get; set; }

        public Matrix Transformation { get; set; } = new Matrix();

        public WorkPlane XYPlane { get; } = new WorkPlane();

        public WorkPlane XZPlane { get; } = new WorkPlane();

        public WorkPlane YZPlane { get; } = new WorkPlane();
    }
}
