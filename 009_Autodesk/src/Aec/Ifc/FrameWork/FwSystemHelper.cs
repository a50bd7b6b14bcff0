using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Writes the group assignments of the exported systems (IfcRelAssignsToGroup: the members' lines are assigned to the system's line). The relations are written by the
    /// native writer (its file must be open); the assignments made are kept until cleanup.
    /// </summary>
    public class FwSystemHelper : ICleanable, IRegistable
    {
        private static FwSystemHelper m_instance = null;
        private readonly Dictionary<ulong, IList<ulong>> m_assignments = new Dictionary<ulong, IList<ulong>>();

        public static FwSystemHelper GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FwSystemHelper();
            }
            return m_instance;
        }

        private FwSystemHelper() { }

        /// <summary>The assignments written so far: group line number to member line numbers.</summary>
        public IDictionary<ulong, IList<ulong>> Assignments { get { return m_assignments; } }

        public void CreateSystemAssignment(ulong groupLineNumber, IList<ulong> memberLineNumbers)
        {
            if (!FwFileManager.IsOpened())
                throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { "FwSystemHelper" });
            m_assignments[groupLineNumber] = new List<ulong>(memberLineNumbers);
        }

        public virtual void Initialize() { m_assignments.Clear(); }
        public virtual void Cleanup() { m_assignments.Clear(); }

        public virtual void RegisterMe()
        {
            FwCleanupController.GetInstance().RegisterIntialize(this);
            FwCleanupController.GetInstance().RegisterOverall(this);
        }
    }
}
