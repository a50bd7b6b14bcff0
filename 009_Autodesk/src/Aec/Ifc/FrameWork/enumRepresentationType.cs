/*
 * Kinds of representation, numbered 0 to 14 in declaration order.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumRepresentationType : Int32
    {
        kCurve2D,
        kGeometricSet,
        kGeometricCurveSet,
        kSurfaceModel,
        kSolidModel,
        kSweptSolid,
        kBrep,
        kCSG,
        kClipping,
        kAdvancedSweptSolid,
        kBoundingBox,
        kSectionedSpine,
        kMappedRepresentation,
        kUndefined,
        /// <summary>
        /// kUnInitialized is 14, not 0, so a default or zeroed value of this type is kCurve2D
        /// rather than kUnInitialized.
        /// </summary>
        kUnInitialized
    };
}
