/*
 * Closed value sets used to classify equipment and distribution elements, one enum per element
 * kind, plus a choice of where an element is assembled. No member has an explicit value, so each
 * one equals its zero-based position, and inserting or reordering a member shifts the number of
 * every member after it. Most sets include USERDEFINED and NOTDEFINED members, but in many of them
 * further members follow these, so NOTDEFINED is often neither the last nor the highest value. The
 * default value of each enum is whichever member is declared first.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// kSITE is 0, so a field of this type that is never assigned reads as kSITE, not kNOTDEFINED,
  /// which is 2.
  /// </summary>
  public enum enumAssemblyPlace
  {
    kSITE,
    kFACTORY,
    kNOTDEFINED
  };
  /// <summary>
  /// kIfcWATERCOOLED is declared after the two catch-all members, so it is 8, while
  /// kIfcCONDENSERTYPEENUM_NOTDEFINED is 7.
  /// </summary>
  public enum FwIfcCondenserTypeEnumVal
  {
    kIfcWATERCOOLEDSHELLTUBE,
    kIfcWATERCOOLEDSHELLCOIL,
    kIfcWATERCOOLEDTUBEINTUBE,
    kIfcWATERCOOLEDBRAZEDPLATE,
    kIfcCONDENSERTYPEENUM_AIRCOOLED,
    kIfcEVAPORATIVECOOLED,
    kIfcCONDENSERTYPEENUM_USERDEFINED,
    kIfcCONDENSERTYPEENUM_NOTDEFINED,
    kIfcWATERCOOLED
  };
  /// <summary>
  /// kIfcPROGRAMMABLE (8) and kIfcMULTIPOSITION (9) come after USERDEFINED (6) and NOTDEFINED (7),
  /// so a test such as value &lt;= NOTDEFINED would exclude them.
  /// </summary>
  public enum FwIfcControllerTypeEnumVal
  {
    kIfcFLOATING,
    kIfcPROPORTIONAL,
    kIfcPROPORTIONALINTEGRAL,
    kIfcPROPORTIONALINTEGRALDERIVATIVE,
    kIfcTIMEDTWOPOSITION,
    kIfcTWOPOSITION,
    kIfcCONTROLLERTYPEENUM_USERDEFINED,
    kIfcCONTROLLERTYPEENUM_NOTDEFINED,
    kIfcPROGRAMMABLE,
    kIfcMULTIPOSITION
  };
  /// <summary>
  /// Four members numbered 0 to 3, and the default value 0 is kIfcACTIVE.
  /// </summary>
  public enum FwIfcCooledBeamTypeEnumVal
  {
    kIfcACTIVE,
    kIfcPASSIVE,
    kIfcCOOLEDBEAMTYPEENUM_USERDEFINED,
    kIfcCOOLEDBEAMTYPEENUM_NOTDEFINED
  };
  public enum FwIfcCoolingTowerTypeEnumVal
  {
    kIfcNATURALDRAFT,
    kIfcMECHANICALINDUCEDDRAFT,
    kIfcMECHANICALFORCEDDRAFT,
    kIfcCOOLINGTOWERTYPEENUM_USERDEFINED,
    kIfcCOOLINGTOWERTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// Thirteen members, and kIfcDAMPERTYPEENUM_NOTDEFINED is both the last and the highest at 12.
  /// </summary>
  public enum FwIfcDamperTypeEnumVal
  {
    kIfcCONTROLDAMPER,
    kIfcFIREDAMPER,
    kIfcSMOKEDAMPER,
    kIfcFIRESMOKEDAMPER,
    kIfcBACKDRAFTDAMPER,
    kIfcRELIEFDAMPER,
    kIfcBLASTDAMPER,
    kIfcGRAVITYDAMPER,
    kIfcGRAVITYRELIEFDAMPER,
    kIfcBALANCINGDAMPER,
    kIfcFUMEHOODEXHAUST,
    kIfcDAMPERTYPEENUM_USERDEFINED,
    kIfcDAMPERTYPEENUM_NOTDEFINED
  };
  public enum FwIfcDistributionChamberElementTypeEnumVal
  {
    kIfcFORMEDDUCT,
    kIfcINSPECTIONCHAMBER,
    kIfcINSPECTIONPIT,
    kIfcMANHOLE,
    kIfcMETERCHAMBER,
    kIfcSUMP,
    kIfcTRENCH,
    kIfcVALVECHAMBER,
    kIfcDISTRIBUTIONCHAMBERELEMENTTYPEENUM_USERDEFINED,
    kIfcDISTRIBUTIONCHAMBERELEMENTTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// Members 0 to 8 pair up one to one with FwIfcPipeFittingTypeEnumVal, from BEND 0 to NOTDEFINED
  /// 8, but the two are separate types and converting between them needs an explicit cast.
  /// </summary>
  public enum FwIfcDuctFittingTypeEnumVal
  {
    kIfcDUCTFITTINGTYPEENUM_BEND,
    kIfcDUCTFITTINGTYPEENUM_CONNECTOR,
    kIfcDUCTFITTINGTYPEENUM_ENTRY,
    kIfcDUCTFITTINGTYPEENUM_EXIT,
    kIfcDUCTFITTINGTYPEENUM_JUNCTION,
    kIfcDUCTFITTINGTYPEENUM_OBSTRUCTION,
    kIfcDUCTFITTINGTYPEENUM_TRANSITION,
    kIfcDUCTFITTINGTYPEENUM_USERDEFINED,
    kIfcDUCTFITTINGTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// RIGIDSEGMENT is 0 and FLEXIBLESEGMENT is 1, which is the reverse of
  /// FwIfcPipeSegmentTypeEnumVal, so casting a value between the two enums swaps rigid and
  /// flexible.
  /// </summary>
  public enum FwIfcDuctSegmentTypeEnumVal
  {
    kIfcDUCTSEGMENTTYPEENUM_RIGIDSEGMENT,
    kIfcDUCTSEGMENTTYPEENUM_FLEXIBLESEGMENT,
    kIfcDUCTSEGMENTTYPEENUM_USERDEFINED,
    kIfcDUCTSEGMENTTYPEENUM_NOTDEFINED
  };
  public enum FwIfcDuctSilencerTypeEnumVal
  {
    kIfcFLATOVAL,
    kIfcRECTANGULAR,
    kIfcROUND,
    kIfcDUCTSILENCERTYPEENUM_USERDEFINED,
    kIfcDUCTSILENCERTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// Thirty members. USERDEFINED is 24 and NOTDEFINED is 25, and four more follow them, from
  /// kIfcFREESTANDINGELECTRICHEATER at 26 to kIfcKITCHENMACHINE at 29.
  /// </summary>
  public enum FwIfcElectricApplianceTypeEnumVal
  {
    kIfcCOMPUTER,
    kIfcDIRECTWATERHEATER,
    kIfcDISHWASHER,
    kIfcELECTRICCOOKER,
    kIfcELECTRICHEATER,
    kIfcFACSIMILE,
    kIfcFREESTANDINGFAN,
    kIfcFREEZER,
    kIfcFRIDGE_FREEZER,
    kIfcHANDDRYER,
    kIfcINDIRECTWATERHEATER,
    kIfcMICROWAVE,
    kIfcPHOTOCOPIER,
    kIfcPRINTER,
    kIfcREFRIGERATOR,
    kIfcRADIANTHEATER,
    kIfcSCANNER,
    kIfcTELEPHONE,
    kIfcTUMBLEDRYER,
    kIfcTV,
    kIfcVENDINGMACHINE,
    kIfcWASHINGMACHINE,
    kIfcWATERHEATER,
    kIfcWATERCOOLER,
    kIfcELECTRICAPPLIANCETYPEENUM_USERDEFINED,
    kIfcELECTRICAPPLIANCETYPEENUM_NOTDEFINED,
    kIfcFREESTANDINGELECTRICHEATER,
    kIfcFREESTANDINGWATERHEATER,
    kIfcFREESTANDINGWATERCOOLER,
    kIfcKITCHENMACHINE
  };
  public enum FwIfcElectricFlowStorageDeviceTypeEnumVal
  {
    kIfcBATTERY,
    kIfcCAPACITORBANK,
    kIfcHARMONICFILTER,
    kIfcINDUCTORBANK,
    kIfcUPS,
    kIfcELECTRICFLOWSTORAGEDEVICETYPEENUM_USERDEFINED,
    kIfcELECTRICFLOWSTORAGEDEVICETYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// The catch-all members come first, so USERDEFINED is 0 and is the default value, NOTDEFINED is
  /// 1, and kIfcCHP to kIfcSTANDALONE are 2 to 4.
  /// </summary>
  public enum FwIfcElectricGeneratorTypeEnumVal
  {
    kIfcELECTRICGENERATORTYPEENUM_USERDEFINED,
    kIfcELECTRICGENERATORTYPEENUM_NOTDEFINED,
    kIfcCHP,
    kIfcENGINEGENERATOR,
    kIfcSTANDALONE
  };
  public enum FwIfcElectricHeaterTypeEnumVal
  {
    kIfcELECTRICPOINTHEATER,
    kIfcELECTRICCABLEHEATER,
    kIfcELECTRICMATHEATER,
    kIfcELECTRICHEATERTYPEENUM_USERDEFINED,
    kIfcELECTRICHEATERTYPEENUM_NOTDEFINED
  };
  public enum FwIfcElectricMotorTypeEnumVal
  {
    kIfcDC,
    kIfcINDUCTION,
    kIfcPOLYPHASE,
    kIfcRELUCTANCESYNCHRONOUS,
    kIfcSYNCHRONOUS,
    kIfcELECTRICMOTORTYPEENUM_USERDEFINED,
    kIfcELECTRICMOTORTYPEENUM_NOTDEFINED
  };
  public enum FwIfcElectricTimeControlTypeEnumVal
  {
    kIfcTIMECLOCK,
    kIfcTIMEDELAY,
    kIfcRELAY,
    kIfcELECTRICTIMECONTROLTYPEENUM_USERDEFINED,
    kIfcELECTRICTIMECONTROLTYPEENUM_NOTDEFINED
  };
  public enum FwIfcEvaporativeCoolerTypeEnumVal
  {
    kIfcDIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER,
    kIfcDIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER,
    kIfcDIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER,
    kIfcDIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER,
    kIfcDIRECTEVAPORATIVEAIRWASHER,
    kIfcINDIRECTEVAPORATIVEPACKAGEAIRCOOLER,
    kIfcINDIRECTEVAPORATIVEWETCOIL,
    kIfcINDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER,
    kIfcINDIRECTDIRECTCOMBINATION,
    kIfcEVAPORATIVECOOLERTYPEENUM_USERDEFINED,
    kIfcEVAPORATIVECOOLERTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// kIfcDIRECTEXPANSION is 7 because it is declared after NOTDEFINED, which is 6.
  /// </summary>
  public enum FwIfcEvaporatorTypeEnumVal
  {
    kIfcDIRECTEXPANSIONSHELLANDTUBE,
    kIfcDIRECTEXPANSIONTUBEINTUBE,
    kIfcDIRECTEXPANSIONBRAZEDPLATE,
    kIfcFLOODEDSHELLANDTUBE,
    kIfcSHELLANDCOIL,
    kIfcEVAPORATORTYPEENUM_USERDEFINED,
    kIfcEVAPORATORTYPEENUM_NOTDEFINED,
    kIfcDIRECTEXPANSION
  };
  public enum FwIfcFanTypeEnumVal
  {
    kIfcCENTRIFUGALFORWARDCURVED,
    kIfcCENTRIFUGALRADIAL,
    kIfcCENTRIFUGALBACKWARDINCLINEDCURVED,
    kIfcCENTRIFUGALAIRFOIL,
    kIfcTUBEAXIAL,
    kIfcVANEAXIAL,
    kIfcPROPELLORAXIAL,
    kIfcFANTYPEENUM_USERDEFINED,
    kIfcFANTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// kIfcCOMPRESSEDAIRFILTER is 7 because it is declared after NOTDEFINED, which is 6.
  /// </summary>
  public enum FwIfcFilterTypeEnumVal
  {
    kIfcAIRPARTICLEFILTER,
    kIfcODORFILTER,
    kIfcOILFILTER,
    kIfcSTRAINER,
    kIfcWATERFILTER,
    kIfcFILTERTYPEENUM_USERDEFINED,
    kIfcFILTERTYPEENUM_NOTDEFINED,
    kIfcCOMPRESSEDAIRFILTER
  };
  public enum FwIfcFireSuppressionTerminalTypeEnumVal
  {
    kIfcBREECHINGINLET,
    kIfcFIREHYDRANT,
    kIfcHOSEREEL,
    kIfcSPRINKLER,
    kIfcSPRINKLERDEFLECTOR,
    kIfcFIRESUPPRESSIONTERMINALTYPEENUM_USERDEFINED,
    kIfcFIRESUPPRESSIONTERMINALTYPEENUM_NOTDEFINED
  };
  public enum FwIfcFlowInstrumentTypeEnumVal
  {
    kIfcPRESSUREGAUGE,
    kIfcTHERMOMETER,
    kIfcAMMETER,
    kIfcFREQUENCYMETER,
    kIfcPOWERFACTORMETER,
    kIfcPHASEANGLEMETER,
    kIfcVOLTMETER_PEAK,
    kIfcVOLTMETER_RMS,
    kIfcFLOWINSTRUMENTTYPEENUM_USERDEFINED,
    kIfcFLOWINSTRUMENTTYPEENUM_NOTDEFINED
  };
  public enum FwIfcFlowMeterTypeEnumVal
  {
    kIfcELECTRICMETER,
    kIfcENERGYMETER,
    kIfcFLOWMETER,
    kIfcGASMETER,
    kIfcOILMETER,
    kIfcWATERMETER,
    kIfcFLOWMETERTYPEENUM_USERDEFINED,
    kIfcFLOWMETERTYPEENUM_NOTDEFINED
  };
  public enum FwIfcGasTerminalTypeEnumVal
  {
    kIfcGASAPPLIANCE,
    kIfcGASBOOSTER,
    kIfcGASBURNER,
    kIfcGASTERMINALTYPEENUM_USERDEFINED,
    kIfcGASTERMINALTYPEENUM_NOTDEFINED
  };
  public enum FwIfcHeatExchangerTypeEnumVal
  {
    kIfcHEATEXCHANGERTYPEENUM_PLATE,
    kIfcSHELLANDTUBE,
    kIfcHEATEXCHANGERTYPEENUM_USERDEFINED,
    kIfcHEATEXCHANGERTYPEENUM_NOTDEFINED
  };
  public enum FwIfcHumidifierTypeEnumVal
  {
    kIfcSTEAMINJECTION,
    kIfcADIABATICAIRWASHER,
    kIfcADIABATICPAN,
    kIfcADIABATICWETTEDELEMENT,
    kIfcADIABATICATOMIZING,
    kIfcADIABATICULTRASONIC,
    kIfcADIABATICRIGIDMEDIA,
    kIfcADIABATICCOMPRESSEDAIRNOZZLE,
    kIfcASSISTEDELECTRIC,
    kIfcASSISTEDNATURALGAS,
    kIfcASSISTEDPROPANE,
    kIfcASSISTEDBUTANE,
    kIfcASSISTEDSTEAM,
    kIfcHUMIDIFIERTYPEENUM_USERDEFINED,
    kIfcHUMIDIFIERTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// USERDEFINED is 0 and is the default value, NOTDEFINED is 1, kIfcDATA is 2 and kIfcPOWER is 3.
  /// </summary>
  public enum FwIfcJunctionBoxTypeEnumVal
  {
    kIfcJUNCTIONBOXTYPEENUM_USERDEFINED,
    kIfcJUNCTIONBOXTYPEENUM_NOTDEFINED,
    kIfcDATA,
    kIfcPOWER
  };
  /// <summary>
  /// NOTDEFINED is 7, and HALOGEN, LED and OLED follow it as 8, 9 and 10.
  /// </summary>
  public enum FwIfcLampTypeEnumVal
  {
    kIfcLAMPTYPEENUM_COMPACTFLUORESCENT,
    kIfcLAMPTYPEENUM_FLUORESCENT,
    kIfcLAMPTYPEENUM_HIGHPRESSUREMERCURY,
    kIfcLAMPTYPEENUM_HIGHPRESSURESODIUM,
    kIfcLAMPTYPEENUM_METALHALIDE,
    kIfcLAMPTYPEENUM_TUNGSTENFILAMENT,
    kIfcLAMPTYPEENUM_USERDEFINED,
    kIfcLAMPTYPEENUM_NOTDEFINED,
    kIfcLAMPTYPEENUM_HALOGEN,
    kIfcLAMPTYPEENUM_LED,
    kIfcLAMPTYPEENUM_OLED
  };
  /// <summary>
  /// kIfcSECURITYLIGHTING is 4 because it is declared after NOTDEFINED, which is 3.
  /// </summary>
  public enum FwIfcLightFixtureTypeEnumVal
  {
    kIfcPOINTSOURCE,
    kIfcDIRECTIONSOURCE,
    kIfcLIGHTFIXTURETYPEENUM_USERDEFINED,
    kIfcLIGHTFIXTURETYPEENUM_NOTDEFINED,
    kIfcSECURITYLIGHTING
  };
  /// <summary>
  /// Unlike the sets around it, the member names here use mixed case without the kIfc prefix.
  /// kUserDefined is 5 and kNotDefined is 6.
  /// </summary>
  public enum FwIfcMedicalDeviceTypeEnumVal
  {
    kAirStation,
    kFeedAirUnit,
    kOxygenGenerator,
    kOxygenPlant,
    kVacuumStation,
    kUserDefined,
    kNotDefined
  };
  public enum FwIfcMotorConnectionTypeEnumVal
  {
    kIfcBELTDRIVE,
    kIfcCOUPLING,
    kIfcDIRECTDRIVE,
    kIfcMOTORCONNECTIONTYPEENUM_USERDEFINED,
    kIfcMOTORCONNECTIONTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// NOTDEFINED is 4, and kIfcDATAOUTLET (5) and kIfcTELEPHONEOUTLET (6) follow it.
  /// </summary>
  public enum FwIfcOutletTypeEnumVal
  {
    kIfcAUDIOVISUALOUTLET,
    kIfcCOMMUNICATIONSOUTLET,
    kIfcPOWEROUTLET,
    kIfcOUTLETTYPEENUM_USERDEFINED,
    kIfcOUTLETTYPEENUM_NOTDEFINED,
    kIfcDATAOUTLET,
    kIfcTELEPHONEOUTLET
  };
  public enum FwIfcPipeFittingTypeEnumVal
  {
    kIfcPIPEFITTINGTYPEENUM_BEND,
    kIfcPIPEFITTINGTYPEENUM_CONNECTOR,
    kIfcPIPEFITTINGTYPEENUM_ENTRY,
    kIfcPIPEFITTINGTYPEENUM_EXIT,
    kIfcPIPEFITTINGTYPEENUM_JUNCTION,
    kIfcPIPEFITTINGTYPEENUM_OBSTRUCTION,
    kIfcPIPEFITTINGTYPEENUM_TRANSITION,
    kIfcPIPEFITTINGTYPEENUM_USERDEFINED,
    kIfcPIPEFITTINGTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// FLEXIBLESEGMENT is 0 and RIGIDSEGMENT is 1, the reverse of the duct segment enum. kIfcCULVERT
  /// is 6, after NOTDEFINED at 5.
  /// </summary>
  public enum FwIfcPipeSegmentTypeEnumVal
  {
    kIfcPIPESEGMENTTYPEENUM_FLEXIBLESEGMENT,
    kIfcPIPESEGMENTTYPEENUM_RIGIDSEGMENT,
    kIfcGUTTER,
    kIfcSPOOL,
    kIfcPIPESEGMENTTYPEENUM_USERDEFINED,
    kIfcPIPESEGMENTTYPEENUM_NOTDEFINED,
    kIfcCULVERT
  };
  /// <summary>
  /// NOTDEFINED is 7, and kIfcEARTHLEAKAGECIRCUITBREAKER (8) and kIfcEARTHINGSWITCH (9) follow it.
  /// </summary>
  public enum FwIfcProtectiveDeviceTypeEnumVal
  {
    kIfcFUSEDISCONNECTOR,
    kIfcCIRCUITBREAKER,
    kIfcEARTHFAILUREDEVICE,
    kIfcRESIDUALCURRENTCIRCUITBREAKER,
    kIfcRESIDUALCURRENTSWITCH,
    kIfcVARISTOR,
    kIfcPROTECTIVEDEVICETYPEENUM_USERDEFINED,
    kIfcPROTECTIVEDEVICETYPEENUM_NOTDEFINED,
    kIfcEARTHLEAKAGECIRCUITBREAKER,
    kIfcEARTHINGSWITCH
  };
  /// <summary>
  /// NOTDEFINED is 6, and kIfcSUBMERSIBLEPUMP (7) and kIfcSUMPPUMP (8) follow it.
  /// </summary>
  public enum FwIfcPumpTypeEnumVal
  {
    kIfcCIRCULATOR,
    kIfcENDSUCTION,
    kIfcSPLITCASE,
    kIfcVERTICALINLINE,
    kIfcVERTICALTURBINE,
    kIfcPUMPTYPEENUM_USERDEFINED,
    kIfcPUMPTYPEENUM_NOTDEFINED,
    kIfcSUBMERSIBLEPUMP,
    kIfcSUMPPUMP
  };
  public enum FwIfcSanitaryTerminalTypeEnumVal
  {
    kIfcBATH,
    kIfcBIDET,
    kIfcCISTERN,
    kIfcSHOWER,
    kIfcSANITARYTERMINALTYPEENUM_SINK,
    kIfcSANITARYFOUNTAIN,
    kIfcTOILETPAN,
    kIfcURINAL,
    kIfcWASHHANDBASIN,
    kIfcWCSEAT,
    kIfcSANITARYTERMINALTYPEENUM_USERDEFINED,
    kIfcSANITARYTERMINALTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// Twenty-three members. The sensors from CO2 to TEMPERATURE are 0 to 12, USERDEFINED is 13 and
  /// NOTDEFINED is 14, then CONDUCTANCE to WIND are 15 to 22.
  /// </summary>
  public enum FwIfcSensorTypeEnumVal
  {
    kIfcCO2SENSOR,
    kIfcFIRESENSOR,
    kIfcFLOWSENSOR,
    kIfcGASSENSOR,
    kIfcHEATSENSOR,
    kIfcHUMIDITYSENSOR,
    kIfcLIGHTSENSOR,
    kIfcMOISTURESENSOR,
    kIfcMOVEMENTSENSOR,
    kIfcPRESSURESENSOR,
    kIfcSMOKESENSOR,
    kIfcSOUNDSENSOR,
    kIfcTEMPERATURESENSOR,
    kIfcSENSORTYPEENUM_USERDEFINED,
    kIfcSENSORTYPEENUM_NOTDEFINED,
    kIfcCONDUCTANCESENSOR,
    kIfcCONTACTSENSOR,
    kIfcIONCONCENTRATIONSENSOR,
    kIfcLEVELSENSOR,
    kIfcPHSENSOR,
    kIfcRADIATIONSENSOR,
    kIfcRADIOACTIVITYSENSOR,
    kIfcWINDSENSOR
  };
  /// <summary>
  /// kIfcRADIATOR is 9 because it is declared after NOTDEFINED, which is 8.
  /// </summary>
  public enum FwIfcSpaceHeaterTypeEnumVal
  {
    kIfcSECTIONALRADIATOR,
    kIfcPANELRADIATOR,
    kIfcTUBULARRADIATOR,
    kIfcCONVECTOR,
    kIfcBASEBOARDHEATER,
    kIfcFINNEDTUBEUNIT,
    kIfcUNITHEATER,
    kIfcSPACEHEATERTYPEENUM_USERDEFINED,
    kIfcSPACEHEATERTYPEENUM_NOTDEFINED,
    kIfcRADIATOR
  };
  public enum FwIfcStackTerminalTypeEnumVal
  {
    kIfcBIRDCAGE,
    kIfcCOWL,
    kIfcRAINWATERHOPPER,
    kIfcSTACKTERMINALTYPEENUM_USERDEFINED,
    kIfcSTACKTERMINALTYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// USERDEFINED is 5 and NOTDEFINED is 6, and DIMMERSWITCH, KEYPAD, MOMENTARYSWITCH and
  /// SELECTORSWITCH follow as 7 to 10.
  /// </summary>
  public enum FwIfcSwitchingDeviceTypeEnumVal
  {
    kIfcCONTACTOR,
    kIfcEMERGENCYSTOP,
    kIfcSTARTER,
    kIfcSWITCHDISCONNECTOR,
    kIfcTOGGLESWITCH,
    kIfcSWITCHINGDEVICETYPEENUM_USERDEFINED,
    kIfcSWITCHINGDEVICETYPEENUM_NOTDEFINED,
    kIfcDIMMERSWITCH,
    kIfcKEYPAD,
    kIfcMOMENTARYSWITCH,
    kIfcSELECTORSWITCH
  };
  /// <summary>
  /// NOTDEFINED is 5, and five more kinds follow it, from kIfcBASIN at 6 to kIfcVESSEL at 10.
  /// </summary>
  public enum FwIfcTankTypeEnumVal
  {
    kIfcPREFORMED,
    kIfcSECTIONAL,
    kIfcEXPANSION,
    kIfcPRESSUREVESSEL,
    kIfcTANKTYPEENUM_USERDEFINED,
    kIfcTANKTYPEENUM_NOTDEFINED,
    kIfcBASIN,
    kIfcBREAKPRESSURE,
    kIfcFEEDANDEXPANSION,
    kIfcSTORAGE,
    kIfcVESSEL
  };
  /// <summary>
  /// NOTDEFINED is 4, and kIfcINVERTER (5) and kIfcRECTIFIER (6) follow it.
  /// </summary>
  public enum FwIfcTransformerTypeEnumVal
  {
    kIfcTRANSFORMERTYPEENUM_CURRENT,
    kIfcFREQUENCY,
    kIfcVOLTAGE,
    kIfcTRANSFORMERTYPEENUM_USERDEFINED,
    kIfcTRANSFORMERTYPEENUM_NOTDEFINED,
    kIfcINVERTER,
    kIfcRECTIFIER
  };
  /// <summary>
  /// NOTDEFINED is 4, and kIfcCRANEWAY (5) and kIfcLIFTINGGEAR (6) follow it.
  /// </summary>
  public enum FwIfcTransportElementTypeEnumVal
  {
    kIfcELEVATOR,
    kIfcESCALATOR,
    kIfcMOVINGWALKWAY,
    kIfcTRANSPORTELEMENTTYPEENUM_USERDEFINED,
    kIfcTRANSPORTELEMENTTYPEENUM_NOTDEFINED,
    kIfcCRANEWAY,
    kIfcLIFTINGGEAR
  };
  public enum FwIfcTubeBundleTypeEnumVal
  {
    kIfcFINNED,
    kIfcTUBEBUNDLETYPEENUM_USERDEFINED,
    kIfcTUBEBUNDLETYPEENUM_NOTDEFINED
  };
  /// <summary>
  /// kIfcDEHUMIDIFIER is 6 because it is declared after NOTDEFINED, which is 5.
  /// </summary>
  public enum FwIfcUnitaryEquipmentTypeEnumVal
  {
    kIfcAIRHANDLER,
    kIfcAIRCONDITIONINGUNIT,
    kIfcSPLITSYSTEM,
    kIfcROOFTOPUNIT,
    kIfcUNITARYEQUIPMENTTYPEENUM_USERDEFINED,
    kIfcUNITARYEQUIPMENTTYPEENUM_NOTDEFINED,
    kIfcDEHUMIDIFIER
  };
  /// <summary>
  /// Twenty-three members, with USERDEFINED at 21 and NOTDEFINED at 22 as the last two.
  /// </summary>
  public enum FwIfcValveTypeEnumVal
  {
    kIfcAIRRELEASE,
    kIfcANTIVACUUM,
    kIfcCHANGEOVER,
    kIfcCHECK,
    kIfcVALVETYPEENUM_COMMISSIONING,
    kIfcDIVERTING,
    kIfcDRAWOFFCOCK,
    kIfcDOUBLECHECK,
    kIfcDOUBLEREGULATING,
    kIfcFAUCET,
    kIfcFLUSHING,
    kIfcGASCOCK,
    kIfcGASTAP,
    kIfcISOLATING,
    kIfcMIXING,
    kIfcPRESSUREREDUCING,
    kIfcPRESSURERELIEF,
    kIfcREGULATING,
    kIfcSAFETYCUTOFF,
    kIfcSTEAMTRAP,
    kIfcSTOPCOCK,
    kIfcVALVETYPEENUM_USERDEFINED,
    kIfcVALVETYPEENUM_NOTDEFINED
  };
  public enum FwIfcVibrationIsolatorTypeEnumVal
  {
    kIfcCOMPRESSION,
    kIfcSPRING,
    kIfcVIBRATIONISOLATORTYPEENUM_USERDEFINED,
    kIfcVIBRATIONISOLATORTYPEENUM_NOTDEFINED
  };
  public enum FwIfcWasteTerminalTypeEnumVal
  {
    kIfcFLOORTRAP,
    kIfcFLOORWASTE,
    kIfcGULLYSUMP,
    kIfcGULLYTRAP,
    kIfcGREASEINTERCEPTOR,
    kIfcOILINTERCEPTOR,
    kIfcPETROLINTERCEPTOR,
    kIfcROOFDRAIN,
    kIfcWASTEDISPOSALUNIT,
    kIfcWASTETRAP,
    kIfcWASTETERMINALTYPEENUM_USERDEFINED,
    kIfcWASTETERMINALTYPEENUM_NOTDEFINED
  };
}
