/*
 * Int-backed kinds of element assembly, numbered from 0. kUSERDEFINED is 9, kNOTDEFINED is 10, and
 * the default value is kACCESSORY_ASSEMBLY.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumElementAssemblyType : int
    {
        kACCESSORY_ASSEMBLY,
        kARCH,
        kBEAM_GRID,
        kBRACED_FRAME,
        kGIRDER,
        kREINFORCEMENT_UNIT,
        kRIGID_FRAME,
        kSLAB_FIELD,
        kTRUSS,
        kUSERDEFINED,
        kNOTDEFINED
    }
}
