// Stand-in for the host CAD program's TransactionManager: not the real host. A stack of transactions.
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class TransactionManager : System.IDisposable
    {
        private readonly List<Transaction> stack = new List<Transaction>();

        internal TransactionManager(Database database) { Database = database; }

        internal Database Database { get; }

        public Transaction StartTransaction() { var t = new Transaction(this); stack.Add(t); return t; }
        public OpenCloseTransaction StartOpenCloseTransaction() { var t = new OpenCloseTransaction(this); stack.Add(t); return t; }
        public Transaction TopTransaction => stack.Count == 0 ? null : stack[stack.Count - 1];
        public int NumberOfActiveTransactions => stack.Count;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (TopTransaction == null) throw new Exception(ErrorStatus.NoActiveTransactions);
            return TopTransaction.GetObject(id, mode, openErased, forceOpenOnLockedLayer);
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (TopTransaction == null) throw new Exception(ErrorStatus.NoActiveTransactions);
            TopTransaction.AddNewlyCreatedDBObject(obj, add);
        }

        /// <summary>Queues a redraw of what changed (the stand-in draws nothing).</summary>
        public void QueueForGraphicsFlush() { }
        /// <summary>
        /// Empty in this stub, as is QueueForGraphicsFlush, unlike the host, which pushes the
        /// queued changes to the screen.
        /// </summary>
        public void FlushGraphics() { }

        internal Transaction Below(Transaction t)
        {
            int i = stack.IndexOf(t);
            return i > 0 ? stack[i - 1] : null;
        }

        internal void AbortAbove(Transaction t)
        {
            int i = stack.IndexOf(t);
            while (i >= 0 && stack.Count > i + 1) stack[stack.Count - 1].Abort();
        }

        internal void Ended(Transaction t) => stack.Remove(t);
    
        // ---- added for part 049 ----
        /// <summary>The manager belongs to its drawing: a using block around it leaves it working.</summary>
        public void Dispose() { }
    }
}
