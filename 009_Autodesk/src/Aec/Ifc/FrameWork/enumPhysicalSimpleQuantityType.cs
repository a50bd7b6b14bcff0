/*
 * Kinds of simple quantity, numbered 0 to 6; kUndefined is 6, the last, and the default value 0 is
 * kQuantityArea.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumPhysicalSimpleQuantityType: Int32
    {
        kQuantityArea,
        kQuantityCount,
        kQuantityLength,
        kQuantityTime,
        kQuantityVolume,
        kQuantityWeight,
        kUndefined
    }
}
