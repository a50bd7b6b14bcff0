/*
 * Pile kinds with explicit values; kBORED, kDRIVEN and kJETGROUTING take 5 to 7, after kNOTDEFINED
 * at 4.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumPileType : Int32
    {
        kCOHESION = 0,
        kFRICTION = 1,
        kSUPPORT = 2,
        kUSERDEFINED = 3,
        kNOTDEFINED = 4,
        kBORED = 5,
        kDRIVEN = 6,
        kJETGROUTING = 7
    }
}
