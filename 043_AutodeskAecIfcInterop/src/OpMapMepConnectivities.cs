/*
 * Records connections between pairs of valid objects for the single shared instance, each with a
 * flow direction and an export flag. Add treats a pair as unordered, so (A, B) and (B, A) share
 * one ConnectionItem. A repeated connection can only switch its export flag off. Clear, Cleanup
 * and Initialize empty the list, and RegisterMe registers the instance with OpCleanupController so
 * the list is reset by that controller.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.AutoCAD.DatabaseServices;


namespace Autodesk.Aec.Ifc.Interop
{
    public class OpMapMepConnectivities : ICleanable, IInitializable, IRegistable
    {
        private static OpMapMepConnectivities m_instance;

        public static OpMapMepConnectivities GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new OpMapMepConnectivities();
            }

            return m_instance;
        }

        private OpMapMepConnectivities()
        {
        }

        private IList<ConnectionItem> _connections;

        public IList<ConnectionItem> Connections
        {
            get
            {
                // The list is created on first access, so Clear and the cleanup callbacks work
                // even before any Add.
                if (_connections == null)
                {
                    _connections = new List<ConnectionItem>();
                }

                return _connections;
            }
        }

        public void Add(ObjectId fromObjectId, ObjectId toObjectId, FlowType flowDirection, bool toBeExported)
        {
            if (!OpUtils.IsValidObjectId(fromObjectId) || !OpUtils.IsValidObjectId(toObjectId))
            {
                return;
            }

            // Matches either orientation. Count() and ElementAt each run this query over the list,
            // and only the first match is changed. Example: Add(A, B, f, true) then Add(B, A, g,
            // false) leaves one item from A to B with direction f and ToBeExported false.
            var results = Connections.Where(itm => (itm.FromObjectId.Equals(fromObjectId) && itm.ToObjectId.Equals(toObjectId))
                                                   || (itm.FromObjectId.Equals(toObjectId) && itm.ToObjectId.Equals(fromObjectId)));
            if (results != null && results.Count() > 0)
            { // the connection has already been recorded
                // A later true never resets an earlier false, so one request to skip export wins
                // over any number of requests to export.
                if (!toBeExported)
                {
                    results.ElementAt(0).ToBeExported = toBeExported;
                }

                return;
            }

            Connections.Add(new ConnectionItem()
            {
                FromObjectId = fromObjectId, 
                ToObjectId = toObjectId,
                FlowDirection = flowDirection,
                ToBeExported = toBeExported
            });
        }

        #region ICleanable, IInitializable, IRegistable

        public void Clear()
        {
            Connections.Clear();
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

    /// <summary>
    /// Plain record for one connection. FlowDirection and the endpoint order come from the first
    /// Add for the pair and are not changed by later calls.
    /// </summary>
    public class ConnectionItem
    {
        public ObjectId FromObjectId { get; set; }
        public ObjectId ToObjectId { get; set; }

        public FlowType FlowDirection { get; set; }

        public bool ToBeExported { get; set; }
    }
}
