/*
 * Schema selector: kScmUndef is 0 and therefore the default value, kScmIfc2x3 is 1 and kScmIfc4 is
 * 2.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumOdIfcSchema : Int32
    {
        kScmUndef = 0,
        kScmIfc2x3 = 1,
        kScmIfc4 = 2
    }
}
