/*
 * Two singletons, each created on the first GetInstance call, keep a FwGenericHandleMap that
 * Initialize and Cleanup empty. FwElementHandleHelper is the map itself, while
 * FwVirtualElementHandleHelper holds one in m_genericMap. RegisterMe passes the instance to
 * FwCleanupController's initialize and overall registrations, and the virtual helper also passes
 * itself to the storey one.
 */
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.FrameWork {
    public class FwElementHandleHelper : FwGenericHandleMap, ICleanable, IRegistable {
        public static FwElementHandleHelper GetInstance() {
            if (m_instance == null) {
                m_instance = new FwElementHandleHelper();
            }
            return m_instance;
        }
        public virtual void Initialize() {
            this.Clear();
        }
        public virtual void Cleanup() {
            this.Clear();
        }
        public virtual void RegisterMe() {
            FwCleanupController.GetInstance().RegisterIntialize(this);
            FwCleanupController.GetInstance().RegisterOverall(this);
        }
        /// <summary>
        /// Private, so GetInstance is the only way to get the object.
        /// </summary>
        private FwElementHandleHelper() : base() {  }
        private static FwElementHandleHelper m_instance = null;
    }
    public class FwVirtualElementHandleHelper : ICleanable, IRegistable {
        public static FwVirtualElementHandleHelper GetInstance() {
            if (m_instance == null) {
                m_instance = new FwVirtualElementHandleHelper();
            }
            return m_instance;
        }
        public virtual void Initialize() {
            m_genericMap.Clear();
        }
        public virtual void Cleanup() {
            m_genericMap.Clear();
        }
        public virtual void RegisterMe() {
            FwCleanupController.GetInstance().RegisterIntialize(this);
            // Unlike FwElementHandleHelper, this helper also registers through RegisterStorey.
            FwCleanupController.GetInstance().RegisterStorey(this);
            FwCleanupController.GetInstance().RegisterOverall(this);
        }
        private FwVirtualElementHandleHelper() {
            // The map is built once here and reused; Initialize and Cleanup clear it rather than
            // replace it.
            m_genericMap = new FwGenericHandleMap();
        }
        private static FwVirtualElementHandleHelper m_instance = null;
        private FwGenericHandleMap m_genericMap;
    }
}
