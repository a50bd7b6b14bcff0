using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Values 0 to 5 are explicit. kNotDefined is 2 and sits between kExternal and the three
    /// kExternal_ members, so the external kinds do not form one contiguous range.
    /// </summary>
    public enum enumInteriorOrExterior : Int32
    {
        kInternal = 0,
        kExternal = 1,
        kNotDefined = 2,
        kExternal_Earth = 3,
        kExternal_Water = 4,
        kExternal_Fire = 5
    };
}
