// Stand-in for the host IFC export module's OpCleanupController: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>The export's collectors: initialized when an export starts, cleaned up when it ends.</summary>
    public class OpCleanupController
    {
        private static readonly OpCleanupController m_instance = new OpCleanupController();
        private readonly List<IInitializable> m_initialize = new List<IInitializable>();
        private readonly List<ICleanable> m_overall = new List<ICleanable>();

        public static OpCleanupController GetInstance() => m_instance;

        public void RegisterIntialize(IInitializable obj) { if (!m_initialize.Contains(obj)) m_initialize.Add(obj); }
        public void RegisterOverall(ICleanable obj) { if (!m_overall.Contains(obj)) m_overall.Add(obj); }
        public void InitializeAll() { foreach (var o in m_initialize) o.Initialize(); }
        public void CleanupOverall() { foreach (var o in m_overall) o.Cleanup(); }
    }
}
