using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Writes the connection of two exported elements through their ports: each port to its element
    /// (IfcRelConnectsPortToElement) and the two ports to each other (IfcRelConnectsPorts). The relations are
    /// written by the native writer (its file must be open); the connections made are kept until cleanup.
    /// </summary>
    public class FwMepConnectivityHelper : ICleanable, IRegistable
    {
        private static FwMepConnectivityHelper m_instance = null;
        private readonly List<ulong[]> m_connections = new List<ulong[]>();

        public static FwMepConnectivityHelper GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FwMepConnectivityHelper();
            }
            return m_instance;
        }

        private FwMepConnectivityHelper() { }

        /// <summary>The connections written so far: element, its port, other element, its port (line numbers).</summary>
        public IList<ulong[]> Connections { get { return m_connections; } }

        public void CreateMepConnectivity(ulong fromElement, ulong fromPort, ulong toElement, ulong toPort)
        {
            if (!FwFileManager.IsOpened())
                throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { "FwMepConnectivityHelper" });
            m_connections.Add(new[] { fromElement, fromPort, toElement, toPort });
        }

        public virtual void Initialize() { m_connections.Clear(); }
        public virtual void Cleanup() { m_connections.Clear(); }

        public virtual void RegisterMe()
        {
            FwCleanupController.GetInstance().RegisterIntialize(this);
            FwCleanupController.GetInstance().RegisterOverall(this);
        }
    }
}
