// Stand-in for the host IFC export module's OpStyleController: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>One IFC type per style key: the first object of a style makes it, the others share it.</summary>
    public class OpStyleController : ICleanable
    {
        private static readonly OpStyleController m_instance = new OpStyleController();
        private readonly Dictionary<OpKeyStyleExport, FwStyleBase> m_styles = new Dictionary<OpKeyStyleExport, FwStyleBase>();
        public static OpStyleController GetInstance() => m_instance;

        public FwStyleBase GetFwStyle(OpKeyStyleExport key, IStyleFactoryAdapter adapter)
        {
            if (key == null) return null;
            if (!m_styles.TryGetValue(key, out var style))
                m_styles[key] = style = adapter.CreateFwStyle();
            return style;
        }

        public void Initialize() => m_styles.Clear();
        public void Cleanup() => m_styles.Clear();
    }
}
