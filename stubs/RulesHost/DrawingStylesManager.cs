// Stand-in for the second CAD host's DrawingStylesManager: not the real host.
namespace Inventor
{
    public class DrawingStylesManager
    {
        public LayersEnumerator Layers { get; } = new LayersEnumerator();
    }
}
