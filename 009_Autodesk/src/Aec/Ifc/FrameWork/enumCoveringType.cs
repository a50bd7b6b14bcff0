/*
 * Covering kinds numbered from 0, where kMOLDING (10) and kSKIRTINGBOARD (11) come after
 * kNOTDEFINED (9).
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
  public enum enumCoveringType
  {
    kCEILING,
    kFLOORING,
    kCLADDING,
    kROOFING,
    kINSULATION,
    kMEMBRANE,
    kSLEEVING,
    kWRAPPING,
    kUSERDEFINED,
    kNOTDEFINED,
    kMOLDING,
    kSKIRTINGBOARD
  };
}
