/*
 * Space kinds with explicit values; kUserDefined is 0 and therefore the default value, and
 * kUndefined is 1.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumSpaceType : Int32
    {
        kUserDefined = 0,
        kUndefined = 1,
        kSpace = 2,
        kParking = 3,
        kGFA = 4,
        kInternal = 5,
        kExternal = 6
    };
}
