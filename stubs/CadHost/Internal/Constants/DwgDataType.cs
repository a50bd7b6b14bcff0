// Stand-in for the host CAD program's DWG data types: not the real host.
namespace Autodesk.AutoCAD.Internal.Constants
{
    public enum DwgDataType
    {
        DwgNull = 0,
        DwgReal = 1,
        DwgInt32 = 2,
        DwgInt16 = 3,
        DwgInt8 = 4,
        DwgText = 5,
        DwgBChunk = 6,
        DwgHardOwnershipId = 8,
        DwgSoftOwnershipId = 9,
        DwgHardPointerId = 10,
        DwgSoftPointerId = 11,
        Dwg3Real = 12,
        DwgBool = 13,
        DwgNotRecognized = 19,
    }
}
