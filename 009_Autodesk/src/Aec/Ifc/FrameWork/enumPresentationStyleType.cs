/*
 * Style kind: curve is 0, surface 1 and undefined 2; the default value is kCurveStyleType.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumPresentationStyleType : Int32
    {
        kCurveStyleType,
        kSurfaceStyleType,
        kUndefinedType
    };
}
