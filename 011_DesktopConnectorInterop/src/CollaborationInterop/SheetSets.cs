/*
 * Connects AutoCAD sheet set events to Desktop Connector file locking and to telemetry waypoints.
 * RegisterSheetSetMgrEvents hooks one SheetSetEventHandler into the sheet set manager. That
 * handler then registers itself on each opened sheet set database, so it also receives that
 * database's closing event. On open, a sheet set inside a Desktop Connector drive is locked
 * through DocsDrive, and the local database is locked with LockDb when the cloud lock is not
 * obtained. On closing, a cloud lock held by this user is released and the database is
 * unregistered and unlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Path = System.IO.Path;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using AcSmSheetSetMgr = Autodesk.AutoCAD.Interop.AcSmSheetSetMgr;

namespace CollaborationInterop
{
    public class SheetSets
    {
        private AcSmSheetSetMgr m_ssMgr;
        /// <summary>
        /// -1 means no handler is registered with the manager; UnRegisterSheetSetMgrEvents checks
        /// it, so a second call, or a call before registering, does nothing.
        /// </summary>
        private int m_ssMgrCookie = -1;
        private SheetSetEventHandler m_ssHandler = new SheetSetEventHandler();

        /// <summary>
        /// Null until first read; after that the value stays fixed for the process, so later
        /// changes to the EnableDSTLock system variable are not picked up.
        /// </summary>
        private static bool? m_bShouldEnableDSTLock;
        private static bool ShouldEnableDSTLock
        {
            get
            {
                if (m_bShouldEnableDSTLock == null)
                {
                    var v = Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("EnableDSTLock");
                    // A missing system variable counts as off; otherwise any nonzero value turns
                    // the feature on, e.g. 1 gives true and 0 gives false.
                    m_bShouldEnableDSTLock = v == null ? false : ((short)v != 0);
                }
                return (bool)m_bShouldEnableDSTLock;
            }
        }

        public void RegisterSheetSetMgrEvents()
        {
            // With the feature off no manager is created, so m_ssMgr stays null and the cookie
            // stays -1.
            if (!ShouldEnableDSTLock)
                return;

            m_ssMgr = new AcSmSheetSetMgr();
            m_ssMgrCookie = m_ssMgr.Register(m_ssHandler);
        }

        public void UnRegisterSheetSetMgrEvents()
        {
            if (!ShouldEnableDSTLock || m_ssMgrCookie == -1)
                return;

            m_ssMgr.Unregister(m_ssMgrCookie);
            m_ssMgrCookie = -1;
        }

        /// <summary>
        /// Reports only opened, locked and created database events; every other event code returns
        /// at once. Drive membership, item id and project id are looked up once and attached to the
        /// waypoint fired.
        /// </summary>
        static void ConstructPRIRORIO(AcSmEvent eventcode, IAcSmPersist comp)
        {
            if (eventcode != AcSmEvent.ACSM_DATABASE_OPENED &&
                eventcode != AcSmEvent.ACSM_DATABASE_LOCKED &&
                eventcode != AcSmEvent.ACSM_DATABASE_CREATED)
                return;

            IAcSmDatabase db = comp.GetDatabase();
            string fileName = db.GetFileName();
            // The comparison is made on the lowered name, so a name ending in .TMP is skipped too.
            if (fileName.ToLower().EndsWith(".tmp"))
                return;

            var docsDrive = new DesktopConnectorInterop.DocsDrive();
            bool isCloud = docsDrive.Contains(fileName);
            string dcItemId = docsDrive.GetDCItemId(fileName);
            string projectId = docsDrive.GetProjectId(fileName);

            System.Action<CollaborationUtils.WaypointNames> fireWaypoint = (wayPointIndex) =>
            {
                var waypoint = new CollaborationUtils.PrirorioWaypoint(wayPointIndex);
                waypoint.addAttribute<bool>(CollaborationUtils.WaypointAttributes.IsCloud, isCloud);
                waypoint.addAttribute<string>(CollaborationUtils.WaypointAttributes.DCItemId, dcItemId);
                waypoint.addAttribute<string>(CollaborationUtils.WaypointAttributes.ProjectId, projectId);
                waypoint.reached();
            };

            if (eventcode == AcSmEvent.ACSM_DATABASE_OPENED)
                fireWaypoint(CollaborationUtils.WaypointNames.OpenSheetSet);

            if (eventcode == AcSmEvent.ACSM_DATABASE_LOCKED)
                fireWaypoint(CollaborationUtils.WaypointNames.AutoCadLockSheetSet);

            if (eventcode == AcSmEvent.ACSM_DATABASE_CREATED)
                fireWaypoint(CollaborationUtils.WaypointNames.CreateSheetSet);
        }

        struct CookieData
        {
            public CookieData(int database, int sheetset)
            {
                Database = database;
                SheetSet = sheetset;
            }
            public int Database { get; set; }
            public int SheetSet { get; set; }
        };

        /// <summary>
        /// Receives events from the manager and from each database it registers itself on;
        /// m_cookies maps a database file name to the cookie returned by that registration.
        /// </summary>
        public class SheetSetEventHandler : IAcSmEvents
        {
            Dictionary<string, int> m_cookies = new Dictionary<string, int>();
            public void OnChanged(AcSmEvent eventcode, IAcSmPersist comp)
            {
                // Waypoints are reported before the feature check, so they are sent even when
                // locking is off.
                ConstructPRIRORIO(eventcode, comp);

                if (!ShouldEnableDSTLock)
                    return;

                if (eventcode == AcSmEvent.ACSM_DATABASE_OPENED)
                {
                    IAcSmDatabase db = comp.GetDatabase();
                    string fileName = db.GetFileName();

                    var docsDrive = new DesktopConnectorInterop.DocsDrive();
                    if (docsDrive.Contains(fileName))
                    {
                        var lockFileResult = docsDrive.LockFile(fileName, true).Item1;
                        var waypoint = new CollaborationUtils.PrirorioWaypoint(CollaborationUtils.WaypointNames.LockSheetSet);
                        waypoint.addAttribute<bool>(CollaborationUtils.WaypointAttributes.IsCloud, true);
                        waypoint.addAttribute<string>(CollaborationUtils.WaypointAttributes.DCItemId, docsDrive.GetDCItemId(fileName));
                        waypoint.addAttribute<string>(CollaborationUtils.WaypointAttributes.ProjectId, docsDrive.GetProjectId(fileName));
                        waypoint.reached();

                        // Success or LockByMe means this user holds the cloud lock; any other
                        // result, such as a lock held elsewhere, leads to locking the database
                        // through LockDb.
                        if (lockFileResult != DesktopConnectorInterop.DesktopConnectorDrive.LockFileResult.Success && lockFileResult != DesktopConnectorInterop.DesktopConnectorDrive.LockFileResult.LockByMe)
                            db.LockDb(db);
                    }

                    // Keeps a database that raises the opened event more than once from being
                    // registered twice.
                    if (!m_cookies.ContainsKey(fileName))
                    {
                        Int32 cookie = db.Register(this);
                        m_cookies.Add(fileName, cookie);
                    }
                }
                else if (eventcode == AcSmEvent.ACSM_DATABASE_IS_CLOSING)
                {
                    IAcSmDatabase db = comp.GetDatabase();
                    string fileName = db.GetFileName();

                    var docsDrive = new DesktopConnectorInterop.DocsDrive();
                    if (docsDrive.Contains(fileName))
                    {
                        var fileStatus = docsDrive.GetFileLockStatus(fileName);
                        // Only a lock held by this user is released; the sync flag follows the
                        // CloudCollaboration option.
                        if (fileStatus.LockStatus.State == Autodesk.DesktopConnector.API.LockState.LockByMe)
                        {
                            bool syncEnabled = (CloudCollaboration.syncLockOption == CloudCollaboration.SyncLockOption.Enable);
                            docsDrive.UnLockFile(fileName, syncEnabled, true);
                        }
                    }

                    // The database is unlocked only when it is in some state other than unlocked.
                    if (m_cookies.ContainsKey(fileName))
                    {
                        db.Unregister(m_cookies[fileName]);
                        m_cookies.Remove(fileName);
                        if (db.GetLockStatus() != AcSmLockStatus.AcSmLockStatus_UnLocked)
                            db.UnlockDb(db, true);
                    }
                }
            }
        }
    }
}
