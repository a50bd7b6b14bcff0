// Stand-in for the host CAD program's Transaction: not the real host. Opening an object copies its state;
// Abort (or Dispose without Commit) puts every opened object back and takes out the objects it added.
// A nested transaction hands what it kept to its parent on Commit.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Transaction : DisposableWrapper
    {
        private readonly Dictionary<DBObject, object[]> saved = new Dictionary<DBObject, object[]>();
        private readonly List<DBObject> created = new List<DBObject>();
        private bool ended;

        internal Transaction(TransactionManager manager) { TransactionManager = manager; }

        public TransactionManager TransactionManager { get; }

        public virtual DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);
        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            var obj = Open(id, mode, openErased, forceOpenOnLockedLayer);
            Remember(obj);
            obj.OpenedAs = mode;
            return obj;
        }

        internal static DBObject Open(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (id.IsNull) throw new Runtime.Exception(ErrorStatus.NullObjectId, "eNullObjectId");
            var obj = id.Database.Lookup(id.Handle.Value);
            if (obj == null) throw new Runtime.Exception(ErrorStatus.UnknownHandle, "eUnknownHandle: " + id.Handle);
            if (obj.IsErased && !openErased) throw new Runtime.Exception(ErrorStatus.WasErased, "eWasErased");
            if (mode == OpenMode.ForWrite && !forceOpenOnLockedLayer && obj is Entity e && e.IsOnLockedLayer)
                throw new Runtime.Exception(ErrorStatus.OnLockedLayer, "eOnLockedLayer");
            return obj;
        }

        public virtual void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            // With add false this stub does nothing, unlike the host, where false takes the object
            // back out of the transaction.
            if (add && obj.database != null && !created.Contains(obj)) created.Add(obj);
        }

        public virtual void Commit()
        {
            if (ended) throw new InvalidOperationException("Transaction already ended");
            var parent = TransactionManager.Below(this);
            if (parent != null)
            {
                foreach (var s in saved) if (!parent.saved.ContainsKey(s.Key)) parent.saved[s.Key] = s.Value;
                foreach (var c in created) if (!parent.created.Contains(c)) parent.created.Add(c);
            }
            else
            {
                foreach (var s in saved) if (s.Key.OpenedAs == OpenMode.ForWrite) s.Key.NotifyModified();
            }
            End();
        }

        public virtual void Abort()
        {
            if (ended) return;
            TransactionManager.AbortAbove(this);
            foreach (var s in saved) s.Key.RestoreState(s.Value);
            for (int i = created.Count - 1; i >= 0; i--) created[i].Database?.RemoveObject(created[i]);
            End();
        }

        protected override void DeleteUnmanagedObject()
        {
            if (!ended) Abort();
        }

        /// <summary>Keeps the object's state as it was before this transaction first touched it.</summary>
        internal void Remember(DBObject obj)
        {
            if (!saved.ContainsKey(obj) && !created.Contains(obj)) saved[obj] = obj.CaptureState();
        }

        internal void Created(DBObject obj) { if (!created.Contains(obj)) created.Add(obj); }

        private void End()
        {
            ended = true;
            saved.Clear();
            created.Clear();
            TransactionManager.Ended(this);
        }
    }
}
