// Stand-in for the building-systems layer's profile shapes: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum BuiltInShape
    {
        kUnknown = 0,
        kRound = 1,
        kRectangular = 2,
        kOval = 3,
        Round = kRound,
        Rectangular = kRectangular,
        Oval = kOval,
    }
}
