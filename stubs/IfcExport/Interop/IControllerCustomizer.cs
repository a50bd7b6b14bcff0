// Stand-in for the host IFC export module's IControllerCustomizer: not the real host.
namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>A plug-in's hooks into the export and import controllers.</summary>
    public interface IControllerCustomizer
    {
        void Initialize();
        void CustomizeExportController(OpExportController controller);
        void CustomizeImportController(OpImportController controller);
    }
}
