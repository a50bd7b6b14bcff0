// Stand-in for the host's sheet-set manager COM types: not the real host. The host's one manager: every
// instance shares the sinks and the open sheet sets. Opening tells the manager's sinks; closing tells the
// sheet set's own sinks.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Interop
{
    public class AcSmSheetSetMgr
    {
        private static readonly Dictionary<int, IAcSmEvents> sinks = new Dictionary<int, IAcSmEvents>();
        private static readonly Dictionary<string, AcSmDatabase> open = new Dictionary<string, AcSmDatabase>(StringComparer.OrdinalIgnoreCase);
        private static int nextCookie = 1;

        public int Register(IAcSmEvents eventHandler)
        {
            sinks.Add(nextCookie, eventHandler);
            return nextCookie++;
        }

        public void Unregister(int cookie) => sinks.Remove(cookie);

        public AcSmDatabase OpenDatabase(string fileName, bool failIfAlreadyOpen)
        {
            if (open.TryGetValue(fileName, out var db))
            {
                if (failIfAlreadyOpen) throw new InvalidOperationException(fileName + " is open already");
                return db;
            }
            if (!System.IO.File.Exists(fileName)) throw new System.IO.FileNotFoundException("no sheet set file", fileName);
            open[fileName] = db = new AcSmDatabase(fileName);
            foreach (var sink in new List<IAcSmEvents>(sinks.Values)) sink.OnChanged(AcSmEvent.ACSM_DATABASE_OPENED, db);
            return db;
        }

        public void Close(AcSmDatabase db)
        {
            db.Raise(AcSmEvent.ACSM_DATABASE_IS_CLOSING);
            open.Remove(db.GetFileName());
        }
    }
}
