// Stand-in for the host IFC export module's OpUtils: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Ifc.Interop
{
    public static class OpUtils
    {
        /// <summary>An id of a live object in a drawing.</summary>
        public static bool IsValidObjectId(ObjectId id) => !id.IsNull && id.IsValid && !id.IsErased;

        /// <summary>True when the matrix's X x Y points along its Z (no mirroring).</summary>
        public static bool IsRightHand(Matrix3d m)
        {
            var cs = m.CoordinateSystem3d;
            return cs.Xaxis.CrossProduct(cs.Yaxis).DotProduct(cs.Zaxis) >= 0;
        }

        public static FwCoordinate AcadCoord3dToFwCoord(CoordinateSystem3d cs) =>
            new FwCoordinate(new FwPoint(cs.Origin.X, cs.Origin.Y, cs.Origin.Z),
                new FwVector(cs.Xaxis.X, cs.Xaxis.Y, cs.Xaxis.Z), new FwVector(cs.Yaxis.X, cs.Yaxis.Y, cs.Yaxis.Z),
                new FwVector(cs.Zaxis.X, cs.Zaxis.Y, cs.Zaxis.Z));

        /// <summary>The export writes IFC 2x3 unless OpObjectConfigManager.Schema says IFC4.</summary>
        public static bool IsSchema2xx() => OpObjectConfigManager.GetInstance().Schema.StartsWith("IFC2");
        public static bool IsSchema4xx() => OpObjectConfigManager.GetInstance().Schema.StartsWith("IFC4");
    }
}
