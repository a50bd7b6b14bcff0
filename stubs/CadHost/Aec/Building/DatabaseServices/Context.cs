// Stand-in for the building-systems layer's part table contexts (what a catalog field means): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum Context
    {
        kUndefined = 0,
        kHvac,
        kHvacDuctDimensionJustified,
        kHvacDuctDimensionJustifiedLeft,
        StdPartRound,
        StdPartWidth,
        StdPartHeight,
        StdPartOval,
        StdPartMajor,
        StdSwitchPage2,
        StdTaperLengthStart,
    }
}
