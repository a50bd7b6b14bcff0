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
        AC1032 = 33,
        // added for part 049
        AC1002 = 1,
        AC1003 = 2,
        AC1004 = 3,
        AC1006 = 4,
        AC1009 = 5,
        AC1012 = 8,
        AC1014 = 9,
        AC1800a = 24,
        AC1800 = 25,
        AC2100a = 26,
        AC2400a = 28,
        AC2700a = 30,
    }
}
