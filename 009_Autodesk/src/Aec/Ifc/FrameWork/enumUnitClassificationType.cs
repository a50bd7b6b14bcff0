/*
 * Unit classification kinds numbered 0 to 4; kDerivedUnit is 0 and the default value, and
 * kMonetaryUnit is 4.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumUnitClassificationType : Int32
    {
        kDerivedUnit,
        kContextDependentUnit,
        kConversionBasedUnit,
        kSIUnit,
        kMonetaryUnit 
    };
}
