// Stand-in for the host's RegionUtility (Autodesk.Aec.Utility): not the real host.
using Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Utility
{
    public static class RegionUtility
    {
        /// <summary>The origin of a region: the low corner of its extents.</summary>
        public static bool GetOrigin(AcDb.Region region, ref Point3d origin) { if (region == null) return false; origin = region.GeometricExtents.MinPoint; return true; }
    }
}
