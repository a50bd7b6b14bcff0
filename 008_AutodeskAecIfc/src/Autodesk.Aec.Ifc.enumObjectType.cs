using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Aec.Ifc
{
    /// <summary>
    /// Enumerated type.  Lightweight identifications of specific Arx objects using 
    /// IFC-like type names.
    /// </summary>
    public enum enumObjectType
    {
        /// <summary>
        /// Members use implicit values starting at 0, so the order is part of their meaning; insert
        /// new ones only at the end if the values are stored.
        /// </summary>
        kBeam,
        kBuilding,
        kBuildingStorey,
        kCeilingGrid,
        kColumn,
        kCurtainWall,
        kDoor,
        kDoorWindowAssembly,
        kOpening,
        kRailing,
        kRoof,
        kRoofSlab,
        kSite,
        kSlab,
        kSpace,
        kStair,
        kWall,
        kWindow,
        kZone,
    };
}
