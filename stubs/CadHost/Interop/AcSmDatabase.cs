// Stand-in for the host's sheet-set manager COM types: not the real host. One open sheet-set file: its
// local lock and the sinks that asked for its events.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Interop
{
    public class AcSmDatabase : IAcSmDatabase
    {
        private readonly string fileName;
        private readonly Dictionary<int, IAcSmEvents> sinks = new Dictionary<int, IAcSmEvents>();
        private int nextCookie = 1;
        private object locker;

        internal AcSmDatabase(string fileName) { this.fileName = fileName; }

        public IAcSmDatabase GetDatabase() => this;
        public string GetFileName() => fileName;
        public AcSmLockStatus GetLockStatus() => locker == null ? AcSmLockStatus.AcSmLockStatus_UnLocked : AcSmLockStatus.AcSmLockStatus_Locked_Local;

        public void LockDb(object pObj)
        {
            locker = pObj;
            Raise(AcSmEvent.ACSM_DATABASE_LOCKED);
        }

        /// <summary>
        /// This stub ignores bCommit and just clears the lock; in the host's sheet-set manager,
        /// bCommit decides whether the changes are kept or discarded.
        /// </summary>
        public void UnlockDb(object pObj, bool bCommit)
        {
            locker = null;
            Raise(AcSmEvent.ACSM_DATABASE_UNLOCKED);
        }

        public int Register(IAcSmEvents eventHandler)
        {
            sinks.Add(nextCookie, eventHandler);
            return nextCookie++;
        }

        public void Unregister(int cookie) => sinks.Remove(cookie);

        internal void Raise(AcSmEvent eventcode)
        {
            foreach (var sink in new List<IAcSmEvents>(sinks.Values)) sink.OnChanged(eventcode, this);
        }
    }
}
