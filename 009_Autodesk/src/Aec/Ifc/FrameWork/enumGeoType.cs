/*
 * Int32-backed geometry kinds, numbered from 0 in declaration order.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumGeoType : Int32
    {
        /// <summary>
        /// kUninitialized is 0, so a default or zeroed value of this type reads as kUninitialized.
        /// </summary>
        kUninitialized,
        kPoint,
        kVector,
        kPolyline,
        kRay,
        kCompositeCurve,
        kEllipse,
        kCircle,
        kOffsetCurve2D,
        kOffsetCurve3D,
        kOffsetCurveByDistances,
        kHelix,
        kTrimmedCurve,
        kPlane,
        kBoundedPlane,
        kBlock,
        kWedge,
        kSphere,
        kTorus,
        kCone,
        kCylinder,
        kRightCircleCone,
        kPyramid,
        kBrepSolid,
        kCsgSolid,
        kHalfSpaceSolid,
        kBoxedHalfSpace,
        kPolygonalHalfSpace,
        kExtrudedAreaSolid,
        kRevolvedAreaSolid,
        kSurfaceCurveSweptAreaSolid,
        kSweptDiskSolid,
        kSectionedSpine,
        kLoft,
        kMappedGeometry,
        kCoordinate,
        kGeometrySet,
        kBrepShell,
        kFaceBound,
        kFace,
        kFaceSet,
        /// <summary>
        /// kDirection is 41, the last of 42 members; kFace is 39 and kFaceSet is 40.
        /// </summary>
        kDirection
    }
}
