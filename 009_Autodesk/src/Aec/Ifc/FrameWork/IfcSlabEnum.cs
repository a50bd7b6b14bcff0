/*
 * Two slab enumerations with the same order, so their values line up one to one from 0 to 5. A
 * cast between them maps kNotdefined to kUndefined.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumSlabInstanceType : Int32
    {
        kFloor,
        kRoof,
        kLanding,
        kBaseSlab,
        kUserDefined,
        kNotdefined
    }

    public enum enumSlabType : Int32
    {
        kFloor,
        kRoof,
        kLanding,
        kBaseSlab,
        kUserDefined,
        kUndefined
    }
}
