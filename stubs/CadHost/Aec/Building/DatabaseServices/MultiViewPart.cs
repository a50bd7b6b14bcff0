// Stand-in for the building-systems layer's multi-view part: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class MultiViewPart : MultiViewPartBase
    {
        internal const string RXClassName = "AecbDbMvPart";
    }
}
