// Stand-in for the host IFC export module's IStyleFingerprintAdapter: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    public interface IStyleFingerprintAdapter
    {
        OpStyleFingerprintBase GenerateFingerPrint(FwStyleBase fwstyle);
        OpStyleFingerprintBase GenerateFingerPrint(ObjectId objid);
    }
}
