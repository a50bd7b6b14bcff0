/*
 * Trim preference: point is 0, angle 1 and unspecified 2; the default value is kPoint, not
 * kUnspecified.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumTrimPreferrence :Int32
    { 
        kPoint,
        kAngle,
        kUnspecified
    };
}
