/*
 * Railing placement, numbered 0 to 4; kAuto is 0 and the default value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumRailingPlacementType : Int32
    {
        kAuto,
        kBoth,
        kLeft,
        kRight,
        kTop
    }
}
