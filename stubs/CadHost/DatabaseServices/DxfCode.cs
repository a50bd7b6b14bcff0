// Stand-in for the host CAD program's DxfCode (group codes of typed values): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DxfCode
    {
        Invalid = -9999,
        Operator = -4,
        Start = 0,
        Text = 1,
        LayerName = 8,
        Real = 40,
        Int16 = 70,
        Int32 = 90,
        SoftPointerId = 330,
        HardPointerId = 340,
        ExtendedDataRegAppName = 1001,
        ExtendedDataAsciiString = 1000,
        ExtendedDataHandle = 1005,
        ExtendedDataReal = 1040,
        ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071,
        Bool = 290
    }
}
