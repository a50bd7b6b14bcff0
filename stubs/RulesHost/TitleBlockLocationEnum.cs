// Stand-in for the second CAD host's TitleBlockLocationEnum: not the real host.
namespace Inventor
{
    /// <summary>Where a title block sits on its sheet.</summary>
    public enum TitleBlockLocationEnum
    {
    }
}
