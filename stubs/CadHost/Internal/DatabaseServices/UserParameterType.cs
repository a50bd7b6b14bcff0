// Stand-in for the host CAD program's kinds of user parameter: not the real host.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public enum UserParameterType
    {
        None = 0,
        Real,
        Integer,
        Angular,
        Distance,
        Area,
        Volume,
        LinearScale,
        LinearStretchBetweenTwoPoints,
        LinearStretchFromBasePoint,
    }
}
