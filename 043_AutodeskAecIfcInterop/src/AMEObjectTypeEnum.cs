/*
 * Enumerates MEP object kinds with explicit values 0 through 15: duct, pipe, cable tray and
 * conduit families with their fittings, then device, panel and multi-view part, and a last value
 * for kinds that match none of them.
 */
namespace Autodesk.Aec.Ifc.Interop
{
    public enum AMEObjectTypeEnum
    {
        kAMEObjTypeEnum_Duct = 0,                 //HVAC
	    kAMEObjTypeEnum_DuctFitting = 1,
	    kAMEObjTypeEnum_DuctCustomFitting = 2,
	    kAMEObjTypeEnum_DuctFlex = 3,
	    kAMEObjTypeEnum_Pipe = 4,                 //Plumbing
	    kAMEObjTypeEnum_PipeFitting = 5,
	    kAMEObjTypeEnum_PipeCustomFitting = 6,
	    kAMEObjTypeEnum_PipeFlex = 7,
	    kAMEObjTypeEnum_CableTray = 8,
	    kAMEObjTypeEnum_CableTrayFitting = 9,
	    kAMEObjTypeEnum_Conduit  = 10,
	    kAMEObjTypeEnum_ConduitFitting = 11,
	    kAMEObjTypeEnum_Device = 12,
        kAMEObjTypeEnum_Panel = 13,
        kAMEObjTypeEnum_MvPart = 14,
        kAMEObjTypeEnum_Unknow = 15
    }
}
