// Stand-in for the second CAD host's _DrawingDocument: not the real host.
namespace Inventor
{
    /// <summary>The drawing interface that definitions are copied to.</summary>
    public interface _DrawingDocument
    {
    }
}
