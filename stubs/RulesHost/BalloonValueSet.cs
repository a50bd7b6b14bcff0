// Stand-in for the second CAD host's BalloonValueSet: not the real host.
namespace Inventor
{
    public class BalloonValueSet
    {
        public DrawingBOMRow ReferencedRow { get; set; }
    }
}
