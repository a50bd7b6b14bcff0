// Stand-in for the second CAD host's GeometryIntent: not the real host.
namespace Inventor
{
    /// <summary>A place on a piece of geometry that an annotation attaches to.</summary>
    public class GeometryIntent
    {
        public GeometryIntent(object geometry, object intent)
        {
            Geometry = geometry;
            Intent = intent;
        }

        public object Geometry { get; }

        public object Intent { get; }
    }
}
