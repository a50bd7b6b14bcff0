/*
 * Opening kinds with explicit values 0 to 3 and no k prefix; OPENING is the default value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumOpeningElementType : Int32
    {
        OPENING = 0,
        RECESS = 1,
        USERDEFINED = 2,
        NOTDEFINED = 3
    }
}
