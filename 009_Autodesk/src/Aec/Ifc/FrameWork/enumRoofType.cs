/*
 * Roof shapes numbered 0 to 14 by order. kNotdefined is 13 and comes before kUserDefined at 14,
 * the reverse of most enums in this namespace, and kFlatRoof is the default value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumRoofType : Int32
    {
        kFlatRoof,
        kShedRoof,
        kGableRoof,
        kHipRoof,
        kHippedGableRoof,
        kGambrelRoof,
        kMansardRoof,
        kBarrelRoof,
        kRainbowRoof,
        kButterflyRoof,
        kPavilionRoof,
        kDomeRoof,
        kFreeform,
        kNotdefined,
        kUserDefined
    }
}
