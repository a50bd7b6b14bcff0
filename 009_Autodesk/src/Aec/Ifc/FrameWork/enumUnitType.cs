/*
 * Length units numbered 0 to 6 by order; kInches is 0 and the default value, and kUndefined is 6.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumUnitType : Int32
    {
        kInches,
        kFeet,
        kMillimeters,
        kCentimeters,
        kDecimeters,
        kMeters,
        kUndefined
    }
}
