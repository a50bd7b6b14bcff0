// Stand-in for the host IFC export module's OpLayerController: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>One IFC presentation layer per drawing layer.</summary>
    public class OpLayerController : ICleanable
    {
        private static readonly OpLayerController m_instance = new OpLayerController();
        private readonly Dictionary<ObjectId, FwCadLayer> m_layers = new Dictionary<ObjectId, FwCadLayer>();
        public static OpLayerController GetInstance() => m_instance;

        public FwCadLayer GetFwLayer(ObjectId layerId, OpObjectBase obj)
        {
            if (layerId.IsNull) return null;
            if (!m_layers.TryGetValue(layerId, out var layer))
            {
                var record = layerId.GetObject(OpenMode.ForRead) as LayerTableRecord;
                m_layers[layerId] = layer = new FwCadLayer(record?.Name ?? string.Empty);
            }
            return layer;
        }

        public void Initialize() => m_layers.Clear();
        public void Cleanup() => m_layers.Clear();
    }
}
