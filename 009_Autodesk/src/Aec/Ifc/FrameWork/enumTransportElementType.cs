/*
 * Transport element kinds numbered 0 to 6; kUSERDEFINED is 5, kNOTDEFINED is 6, and kELEVATOR is
 * the default value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumTransportElementType : Int32
    {
        kELEVATOR,
        kESCALATOR,
        kMOVINGWALKWAY,
        kCRANEWAY,
        kLIFTINGGEAR,
        kUSERDEFINED,
        kNOTDEFINED,
    }
}
