// Stand-in for the host CAD program's DwgVersion: not the real host (the stand-in writes only its drawing text).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DwgVersion
    {
        Current = 33,
        Newest = 33,
        AC1015 = 23,
        AC1021 = 27,
        AC1024 = 29,
        AC1027 = 31,
        AC1032 = 33
    }
}
