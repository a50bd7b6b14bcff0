// Stand-in for the second CAD host's DrawingView: not the real host.
namespace Inventor
{
    /// <summary>One view placed on a drawing sheet.</summary>
    public class DrawingView
    {
    }
}
