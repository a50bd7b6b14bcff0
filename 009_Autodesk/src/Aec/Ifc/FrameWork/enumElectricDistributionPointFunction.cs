/*
 * Kinds of electrical distribution point, numbered from 0 by order. kUSERDEFINED is 9, kNOTDEFINED
 * is 10, and the default value 0 is kALARMPANEL.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumElectricDistributionPointFunction : Int32
    {
        kALARMPANEL,
        kCONSUMERUNIT,
        kCONTROLPANEL,
        kDISTRIBUTIONBOARD,
        kGASDETECTORPANEL,
        kINDICATORPANEL,
        kMIMICPANEL,
        kMOTORCONTROLCENTRE,
        kSWITCHBOARD,
        kUSERDEFINED,
        kNOTDEFINED
    }
}
