// Stand-in for the second CAD host's DrawingDocument: not the real host.
namespace Inventor
{
    /// <summary>A drawing: sheets holding views.</summary>
    public class DrawingDocument : Document
    {
    }
}
