/*
 * Plate kinds with explicit values 0 to 3; kNOTDEFINED is 3 and kCURTAIN_PANEL is the default
 * value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumPlateType : Int32
    {
        kCURTAIN_PANEL = 0,
        kSHEET = 1,
        kUSERDEFINED = 2,
        kNOTDEFINED = 3
    }
}
