// Stand-in for the host CAD program's PlotStyleNameType: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum PlotStyleNameType
    {
        PlotStyleNameByLayer = 0,
        PlotStyleNameByBlock = 1,
        PlotStyleNameIsDictDefault = 2,
        PlotStyleNameById = 3
    }
}
