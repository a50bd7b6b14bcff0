/*
 * Checks that Modified handlers attached through IAcadObjectEvents_EventProvider to a line's COM
 * object run when a transaction that changes the line commits. The test fetches the COM object for
 * handle 10 in a read transaction and subscribes two handlers. It then moves the line three times:
 * committed, rolled back, and committed again after one handler is removed.
 */
using System.Collections.Generic;
using Autodesk.AEC.Interop.Schedule;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Xunit;

namespace Tests.P035
{
    public class ObjectModifiedEventTests
    {
        private static void MoveLine(Database db, bool commit)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var line = (Line)tr.GetObject(db.GetObjectId(false, new Handle(0x10), 0), OpenMode.ForWrite);
                line.EndPoint = new Point3d(20, 0, 0);
                // Without Commit, the transaction is disposed at the end of the using block and
                // the change is dropped. The test expects no Modified event in that case.
                if (commit) tr.Commit();
            }
        }

        [Fact]
        public void HandlersAddedThroughTheProviderHearTheHostsModifiedEventUntilRemoved()
        {
            CadHost.Host.Reset();
            CadHost.Host.OpenDrawingText("10 Line StartPoint=0,0,0 EndPoint=10,0,0\n");
            var db = CadHost.Host.Database;
            object com;
            using (var tr = db.TransactionManager.StartTransaction())
                com = tr.GetObject(db.GetObjectId(false, new Handle(0x10), 0), OpenMode.ForRead).AcadObject;

            var heard = new List<string>();
            IAcadObjectEvents_ModifiedEventHandler first = o => heard.Add("first " + o.Handle);
            IAcadObjectEvents_ModifiedEventHandler second = o => heard.Add("second " + o.Handle);
            IAcadObjectEvents_Event events = new IAcadObjectEvents_EventProvider(com);
            events.Modified += first;
            events.Modified += second;

            MoveLine(db, commit: true);
            // Handlers run in subscription order, and each receives the object whose Handle prints
            // as 10.
            Assert.Equal(new[] { "first 10", "second 10" }, heard.ToArray());

            heard.Clear();
            MoveLine(db, commit: false);
            Assert.Empty(heard);

            // Once first is removed, second stays subscribed and alone hears the next committed
            // change.
            events.Modified -= first;
            MoveLine(db, commit: true);
            Assert.Equal(new[] { "second 10" }, heard.ToArray());
        }
    }
}
