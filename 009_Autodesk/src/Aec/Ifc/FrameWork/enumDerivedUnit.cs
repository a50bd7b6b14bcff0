/*
 * Kinds of derived unit with explicit values from 1 to 53, stored as Int32.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumDerivedUnit : Int32
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default value of this type, names no member, and a
        /// zero-initialised field of this type holds a value outside the list.
        /// </summary>
        kIfcANGULARVELOCITYUNIT = 1,
        kIfcCOMPOUNDPLANEANGLEUNIT = 2,
        kIfcDYNAMICVISCOSITYUNIT = 3,
        kIfcHEATFLUXDENSITYUNIT = 4,
        kIfcINTEGERCOUNTRATEUNIT = 5,
        kIfcISOTHERMALMOISTURECAPACITYUNIT = 6,
        kIfcKINEMATICVISCOSITYUNIT = 7,
        kIfcLINEARVELOCITYUNIT = 8,
        kIfcMASSDENSITYUNIT = 9,
        kIfcMASSFLOWRATEUNIT = 10,
        kIfcMOISTUREDIFFUSIVITYUNIT = 11,
        kIfcMOLECULARWEIGHTUNIT = 12,
        kIfcSPECIFICHEATCAPACITYUNIT = 13,
        kIfcTHERMALADMITTANCEUNIT = 14,
        kIfcTHERMALCONDUCTANCEUNIT = 15,
        kIfcTHERMALRESISTANCEUNIT = 16,
        kIfcTHERMALTRANSMITTANCEUNIT = 17,
        kIfcVAPORPERMEABILITYUNIT = 18,
        kIfcVOLUMETRICFLOWRATEUNIT = 19,
        kIfcROTATIONALFREQUENCYUNIT = 20,
        kIfcTORQUEUNIT = 21,
        kIfcMOMENTOFINERTIAUNIT = 22,
        kIfcLINEARMOMENTUNIT = 23,
        kIfcLINEARFORCEUNIT = 24,
        kIfcPLANARFORCEUNIT = 25,
        kIfcMODULUSOFELASTICITYUNIT = 26,
        kIfcSHEARMODULUSUNIT = 27,
        kIfcLINEARSTIFFNESSUNIT = 28,
        kIfcROTATIONALSTIFFNESSUNIT = 29,
        kIfcMODULUSOFSUBGRADEREACTIONUNIT = 30,
        kIfcACCELERATIONUNIT = 31,
        kIfcCURVATUREUNIT = 32,
        kIfcHEATINGVALUEUNIT = 33,
        kIfcIONCONCENTRATIONUNIT = 34,
        kIfcLUMINOUSINTENSITYDISTRIBUTIONUNIT = 35,
        kIfcMASSPERLENGTHUNIT = 36,
        kIfcMODULUSOFLINEARSUBGRADEREACTIONUNIT = 37,
        kIfcMODULUSOFROTATIONALSUBGRADEREACTIONUNIT = 38,
        kIfcPHUNIT = 39,
        kIfcROTATIONALMASSUNIT = 40,
        kIfcSECTIONAREAINTEGRALUNIT = 41,
        kIfcSECTIONMODULUSUNIT = 42,
        kIfcSOUNDPOWERUNIT = 43,
        kIfcSOUNDPRESSUREUNIT = 44,
        kIfcTEMPERATUREGRADIENTUNIT = 45,
        kIfcTHERMALEXPANSIONCOEFFICIENTUNIT = 46,
        kIfcWARPINGCONSTANTUNIT = 47,
        kIfcWARPINGMOMENTUNIT = 48,
        /// <summary>
        /// The user-defined entry has 49 and sits inside the list; members 50 to 53 follow it, so
        /// it is not the largest value.
        /// </summary>
        kIfcDERIVEDUNITENUM_USERDEFINED = 49,
        kIfcAREADENSITYUNIT = 50,
        kIfcSOUNDPOWERLEVELUNIT = 51,
        kIfcSOUNDPRESSURELEVELUNIT = 52,
        /// <summary>
        /// Each number from 1 to 53 is used exactly once, so every number in that range maps back
        /// to exactly one name.
        /// </summary>
        kIfcTEMPERATURERATEOFCHANGEUNIT = 53,

    }
}
