// Stand-in for the host IFC export module's OpImportController: not the real host.
namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>The import controller; the stand-in imports nothing.</summary>
    public class OpImportController
    {
    }
}
