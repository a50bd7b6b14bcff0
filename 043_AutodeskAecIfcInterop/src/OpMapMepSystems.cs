using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// Process-wide single instance that tracks system membership and how often each system name is
    /// seen. All three maps are cleared together.
    /// </summary>
    public class OpMapMepSystems : ICleanable, IInitializable, IRegistable
    {
        private static OpMapMepSystems m_instance;
        private IDictionary<ObjectId, IList<ulong>> _systemMembers;
        private Dictionary<ObjectId, string> _IdNameMap;
        private Dictionary<string, int> _nameArr;

        public static OpMapMepSystems GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new OpMapMepSystems();
            }

            return m_instance;
        }

        private OpMapMepSystems()
        {
            
        }

        /// <summary>
        /// Record which objects are in such a system object, the key is the system OjectId, the value is the member line number
        /// </summary>
        public IDictionary<ObjectId, IList<ulong>> SystemMembers
        {
            get
            {
                if (_systemMembers == null)
                {
                    _systemMembers = new Dictionary<ObjectId, IList<ulong>>();
                }

                return _systemMembers;
            }
        }

        /// <summary>
        /// Invalid system ids are ignored. Member numbers are deduplicated per system, and a name is
        /// counted once per system, not once per member.
        /// </summary>
        public void Add(ObjectId systemId, ulong memberLineNumber)
        {
            if (!OpUtils.IsValidObjectId(systemId))
            {
                return;
            }

            if (!SystemMembers.Keys.Contains(systemId))
            {
                SystemMembers[systemId] = new List<ulong>();
            }

            if (!SystemMembers[systemId].Contains(memberLineNumber))
            {
                SystemMembers[systemId].Add(memberLineNumber);
            }


            // GetObject opens through the database's top transaction, so an active transaction
            // must exist when this is called. Ids that are not a SystemDefinition get membership
            // only, with no name entry.
            if( systemId.GetObject(OpenMode.ForRead) is SystemDefinition ef)
            {
                string sName = ef.Name;
                // The count starts at 0 and grows by 1 for each further system with that name.
                // Example: a system named "A" added for three members gives 0. Two different
                // systems named "A" give 1.
                if (SystemNameDict.ContainsKey(sName))
                {
                    if (!IdNameMap.ContainsKey(systemId)) SystemNameDict[sName] += 1;
                }
                else
                {
                    SystemNameDict.Add(sName, 0);
                }
                // A later call for the same id overwrites the name, so the map always holds the
                // most recent name read.
                IdNameMap[systemId] = sName;
            }
        }

        public Dictionary<ObjectId, string> IdNameMap
        {
            get
            {
                if (_IdNameMap == null)
                {
                    _IdNameMap = new Dictionary<ObjectId, string>();
                }
                return _IdNameMap;
            }
        }

        public Dictionary<string, int> SystemNameDict
        {
            get
            {
                if (_nameArr == null)
                {
                    _nameArr = new Dictionary<string, int>();
                }

                return _nameArr;
            }
        }

        #region ICleanable, IInitializable, IRegistable

        public void Clear()
        {
            SystemMembers.Clear();
            SystemNameDict.Clear();
            IdNameMap.Clear();
        }

        public void Cleanup()
        {
            Clear();
        }

        public void Initialize()
        {
            Clear();
        }

        public void RegisterMe()
        {
            OpCleanupController.GetInstance().RegisterOverall(this);
            OpCleanupController.GetInstance().RegisterIntialize(this);
        }

        #endregion
    }
}
