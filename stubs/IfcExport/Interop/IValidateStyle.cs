// Stand-in for the host IFC export module's IValidateStyle: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    public interface IValidateStyle
    {
        ObjectId validateStyle(FwStyleBase style);
    }
}
