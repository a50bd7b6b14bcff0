/*
 * Railing kinds numbered 0 to 4; kNotdefined is 4 and kHandrail is the default value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumRailingPredefinedType : Int32
    {
        kHandrail,
        kGuardrail,
        kBalustrade,
        kUserdefined,
        kNotdefined,
    }
}
