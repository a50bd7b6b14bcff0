// Stand-in for the second CAD host's PageOrientationTypeEnum: not the real host.
namespace Inventor
{
    public enum PageOrientationTypeEnum
    {
        kDefaultPageOrientation,
        kLandscapePageOrientation,
        kPortraitPageOrientation
    }
}
