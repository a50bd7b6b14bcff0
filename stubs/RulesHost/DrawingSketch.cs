// Stand-in for the second CAD host's DrawingSketch: not the real host.
namespace Inventor
{
    public class DrawingSketch
    {
        public TextBoxes TextBoxes { get; } = new TextBoxes();
    }
}
