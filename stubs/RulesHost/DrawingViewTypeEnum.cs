// Stand-in for the second CAD host's DrawingViewTypeEnum: not the real host.
namespace Inventor
{
    /// <summary>The kind of a drawing view.</summary>
    public enum DrawingViewTypeEnum
    {
    }
}
