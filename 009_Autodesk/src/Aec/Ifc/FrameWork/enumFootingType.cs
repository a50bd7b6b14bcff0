/*
 * Footing kinds with explicit values; kCAISSON_FOUNDATION takes 6 after kNOTDEFINED at 5, so the
 * not-defined entry is not the last.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumFootingType : Int32
    {
        kFOOTING_BEAM = 0,
        kPAD_FOOTING = 1,
        kPILE_CAP = 2,
        kSTRIP_FOOTING = 3,
        kUSERDEFINED = 4,
        kNOTDEFINED = 5,
        kCAISSON_FOUNDATION = 6
    }
}
