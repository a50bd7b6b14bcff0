/*
 * Pile construction methods with explicit values 0 to 5; kNOTDEFINED is 5 and the default value is
 * kCAST_IN_PLACE.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumPileConstruction : Int32
    {
        kCAST_IN_PLACE = 0,
        kCOMPOSITE = 1,
        kPRECAST_CONCRETE = 2,
        kPREFAB_STEEL = 3,
        kUSERDEFINED = 4,
        kNOTDEFINED = 5
    }
}
