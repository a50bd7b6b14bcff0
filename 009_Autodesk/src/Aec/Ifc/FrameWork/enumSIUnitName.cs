/*
 * SI unit names with explicit values 1 to 30, stored as Int32.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumSIUnitName : Int32
    {
        /// <summary>
        /// Values start at 1, so 0, the default value of the type, is not a named unit. Each number
        /// from 1 to 30 is used once, assigned in alphabetical order of name.
        /// </summary>
        kIfcAMPERE = 1,
        kIfcBECQUEREL = 2,
        kIfcCANDELA = 3,
        kIfcCOULOMB = 4,
        kIfcCUBIC_METRE = 5,
        kIfcDEGREE_CELSIUS = 6,
        kIfcFARAD = 7,
        kIfcGRAM = 8,
        kIfcGRAY = 9,
        kIfcHENRY = 10,
        kIfcHERTZ = 11,
        kIfcJOULE = 12,
        kIfcKELVIN = 13,
        kIfcLUMEN = 14,
        kIfcLUX = 15,
        kIfcMETRE = 16,
        kIfcMOLE = 17,
        kIfcNEWTON = 18,
        kIfcOHM = 19,
        kIfcPASCAL = 20,
        kIfcRADIAN = 21,
        kIfcSECOND = 22,
        kIfcSIEMENS = 23,
        kIfcSIEVERT = 24,
        kIfcSQUARE_METRE = 25,
        kIfcSTERADIAN = 26,
        kIfcTESLA = 27,
        kIfcVOLT = 28,
        kIfcWATT = 29,
        kIfcWEBER = 30
    };
}
