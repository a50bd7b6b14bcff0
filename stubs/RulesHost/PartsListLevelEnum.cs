// Stand-in for the second CAD host's PartsListLevelEnum: not the real host.
namespace Inventor
{
    public enum PartsListLevelEnum
    {
        kStructured,
        kPartsOnly,
        kStructuredAllLevels
    }
}
