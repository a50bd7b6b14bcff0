/*
 * Keeps, for each valid circuit ObjectId, a list of member line numbers with no repeats. Callers
 * reach the one shared instance through GetInstance and fill the map with Add. Clear, Cleanup and
 * Initialize all empty the map. RegisterMe hands the instance to OpCleanupController for both
 * overall cleanup and initialization, so the map is emptied whenever that controller triggers
 * either step.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    public class OpMapMepCircuits : ICleanable, IInitializable, IRegistable
    {
        private static OpMapMepCircuits m_instance;

        public static OpMapMepCircuits GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new OpMapMepCircuits();
            }

            return m_instance;
        }

        private OpMapMepCircuits()
        {
        }

        private IDictionary<ObjectId, IList<ulong>> _circuitMembers;

        /// <summary>
        /// Record which objects are in such a circuit object, the key is the circuit OjectId, the value is the member line number
        /// </summary>
        public IDictionary<ObjectId, IList<ulong>> CircuitMembers
        {
            get
            {
                // The map is created on first access, so Add, Clear and the cleanup callbacks can
                // use it at any time without a null check.
                if (_circuitMembers == null)
                {
                    _circuitMembers = new Dictionary<ObjectId, IList<ulong>>();
                }

                return _circuitMembers;
            }
        }

        /// <summary>
        /// Invalid circuit ids are dropped without a record. A circuit's list is created on its
        /// first member. A repeated number is ignored, so Add(c, 7) called twice leaves c with [7].
        /// The Contains check scans the list, so cost grows with the number of members per circuit.
        /// </summary>
        public void Add(ObjectId circuitId, ulong memberLineNumber)
        {
            if (!OpUtils.IsValidObjectId(circuitId))
            {
                return;
            }

            if (!CircuitMembers.Keys.Contains(circuitId))
            {
                CircuitMembers[circuitId] = new List<ulong>();
            }

            if (!CircuitMembers[circuitId].Contains(memberLineNumber))
            {
                CircuitMembers[circuitId].Add(memberLineNumber);
            }
        }

        #region ICleanable, IInitializable, IRegistable

        public void Clear()
        {
            CircuitMembers.Clear();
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
