using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Singleton that the framework's controllers register with: InitializeAll runs Initialize on each object
    /// registered for initialization; CleanupStorey and CleanupOverall run Cleanup on the objects registered
    /// per storey and for the whole export. An object is registered once per list, in registration order.
    /// </summary>
    public class FwCleanupController
    {
        private static FwCleanupController m_Instance = null;

        private readonly List<IInitializable> m_initializeList = new List<IInitializable>();
        private readonly List<ICleanable> m_storeyList = new List<ICleanable>();
        private readonly List<ICleanable> m_overallList = new List<ICleanable>();

        private FwCleanupController() { }

        public static FwCleanupController GetInstance()
        {
            if (m_Instance == null)
                m_Instance = new FwCleanupController();
            return m_Instance;
        }

        public void RegisterIntialize(IInitializable obj)
        {
            if (obj != null && !m_initializeList.Contains(obj))
                m_initializeList.Add(obj);
        }

        public void RegisterStorey(ICleanable obj)
        {
            if (obj != null && !m_storeyList.Contains(obj))
                m_storeyList.Add(obj);
        }

        public void RegisterOverall(ICleanable obj)
        {
            if (obj != null && !m_overallList.Contains(obj))
                m_overallList.Add(obj);
        }

        public void InitializeAll()
        {
            foreach (IInitializable obj in m_initializeList.ToArray())
                obj.Initialize();
        }

        public void CleanupStorey()
        {
            foreach (ICleanable obj in m_storeyList.ToArray())
                obj.Cleanup();
        }

        public void CleanupOverall()
        {
            foreach (ICleanable obj in m_overallList.ToArray())
                obj.Cleanup();
        }
    }
}
