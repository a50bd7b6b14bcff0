// Stand-in for the host CAD program's DxfCode: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DxfCode
    {
        Operator = -4,
        Start = 0,
        Text = 1,
        LayerName = 8,
        Int16 = 70,
        Int32 = 90,
        ExtendedDataRegAppName = 1001,
        ExtendedDataAsciiString = 1000,
        Bool = 290
    }
}
