// Stand-in for the second CAD host's DrawingBOMRow: not the real host.
namespace Inventor
{
    public class DrawingBOMRow
    {
        public bool Custom { get; set; }

        public BOMRow BOMRow { get; set; }
    }
}
