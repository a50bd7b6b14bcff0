// Stand-in for the host CAD program's ObjectId: not the real host. A database and a handle.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct ObjectId : System.IComparable<ObjectId>
    {
        private readonly Database database;
        private readonly long handle;

        internal ObjectId(Database database, long handle) { this.database = database; this.handle = handle; }

        public static ObjectId Null => default(ObjectId);

        public Database Database => database;
        public Handle Handle => new Handle(handle);
        public bool IsNull => database == null || handle == 0;
        public bool IsValid => !IsNull && database.Lookup(handle) != null;
        public bool IsErased => IsValid && database.Lookup(handle).IsErased;
        public bool IsEffectivelyErased => IsErased;
        public bool IsResident => IsValid;
        public RXClass ObjectClass => IsValid ? RXClass.GetClass(database.Lookup(handle).GetType()) : null;

        /// <summary>Opens the object in the top transaction (or directly when none is active).</summary>
        public DBObject GetObject(OpenMode mode) => GetObject(mode, false, false);
        public DBObject GetObject(OpenMode mode, bool openErased) => GetObject(mode, openErased, false);
        public DBObject GetObject(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (IsNull) throw new Exception(ErrorStatus.NullObjectId);
            var top = database.TransactionManager.TopTransaction;
            if (top != null) return top.GetObject(this, mode, openErased, forceOpenOnLockedLayer);
            // When no transaction is active, AutoCAD throws eNoActiveTransactions; this stub falls
            // back to Transaction.Open.
            return Transaction.Open(this, mode, openErased, forceOpenOnLockedLayer);
        }

        public static bool operator ==(ObjectId a, ObjectId b) => (a.IsNull && b.IsNull) || (a.database == b.database && a.handle == b.handle);
        public static bool operator !=(ObjectId a, ObjectId b) => !(a == b);
        public override bool Equals(object obj) => obj is ObjectId o && o == this;
        public override int GetHashCode() => IsNull ? 0 : handle.GetHashCode();
        public int CompareTo(ObjectId other) => handle.CompareTo(other.handle);
        /// <summary>
        /// AutoCAD prints the object's old id number in the parentheses; this stub prints the
        /// handle.
        /// </summary>
        public override string ToString() => "(" + (IsNull ? "0" : Handle.ToString()) + ")";
    
        // ---- added for part 049 ----
        /// <summary>The object's address in the host's memory; here its handle.</summary>
        public System.IntPtr OldIdPtr => new System.IntPtr(handle);
    }
}
