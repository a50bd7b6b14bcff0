/*
 * Whether a profile is an area (0, the default value) or a curve (1).
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumProfileType : Int32
    {
        kArea,
        kCurve
    }
}
