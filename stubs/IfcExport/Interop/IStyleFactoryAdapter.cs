// Stand-in for the host IFC export module's IStyleFactoryAdapter: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>An object that makes its style on export (CreateFwStyle) and import (CreateAcadStyle).</summary>
    public interface IStyleFactoryAdapter
    {
        FwStyleBase CreateFwStyle();
        ObjectId CreateAcadStyle();
    }
}
