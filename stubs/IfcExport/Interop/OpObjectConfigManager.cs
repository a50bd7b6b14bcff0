// Stand-in for the host IFC export module's OpObjectConfigManager: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>The settings of one export run.</summary>
    public class OpObjectConfigManager
    {
        private static readonly OpObjectConfigManager m_instance = new OpObjectConfigManager();
        public static OpObjectConfigManager GetInstance() => m_instance;

        /// <summary>The display representation set the bodies are taken from.</summary>
        public ObjectId DispRepSetId { get; set; }

        /// <summary>The IFC schema written: "IFC2X3" or "IFC4".</summary>
        public string Schema { get; set; } = "IFC2X3";
    }
}
