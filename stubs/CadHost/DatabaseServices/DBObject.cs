// Stand-in for the host CAD program's DBObject: not the real host.
// Every object of the in-memory drawing. Its state (all instance fields) is copied when a transaction
// opens it, so an aborted transaction puts it back. Keys of the drawing text that match no property
// stay in ExtraProperties, where other stand-ins can read them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class DBObject : Drawable
    {
        internal Database database;
        internal long handle;
        private ObjectId ownerId;
        private bool erased;
        private OpenMode openMode = OpenMode.ForWrite;
        private List<TypedValue> xdata = new List<TypedValue>();
        private ObjectId extensionDictionary;
        private Dictionary<string, string> extraProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public ObjectId ObjectId => database == null ? ObjectId.Null : new ObjectId(database, handle);
        public ObjectId Id => ObjectId;
        public Handle Handle => new Handle(handle);
        public Database Database => database;
        public ObjectId OwnerId { get => ownerId; set => ownerId = value; }
        public bool IsErased => erased;
        public bool IsWriteEnabled => openMode == OpenMode.ForWrite;
        public bool IsReadEnabled => true;
        public bool IsNewObject => database == null;
        public bool IsPersistent => database != null;
        public ObjectId ExtensionDictionary => extensionDictionary;

        /// <summary>Drawing-text keys that match no property of the object.</summary>
        public IDictionary<string, string> ExtraProperties => extraProperties;

        internal OpenMode OpenedAs { get => openMode; set => openMode = value; }

        public void Erase() => Erase(true);
        public virtual void Erase(bool erasing)
        {
            AssertWriteEnabled();
            erased = erasing;
        }

        public void UpgradeOpen() { AssertWriteEnabled(); openMode = OpenMode.ForWrite; }
        public void DowngradeOpen() { openMode = OpenMode.ForRead; }
        public void UpgradeFromNotify() { openMode = OpenMode.ForWrite; }
        public void DowngradeToNotify(bool wasWritable) { }
        public void Close() { }
        public void Cancel() { }

        /// <summary>Records the object in the top transaction before a change, so an abort restores it.</summary>
        public void AssertWriteEnabled() => database?.TransactionManager.TopTransaction?.Remember(this);
        public void AssertReadEnabled() { }

        /// <summary>All xdata, application by application (group 1001 starts each), or null when none.</summary>
        public ResultBuffer XData
        {
            get => xdata.Count == 0 ? null : new ResultBuffer(xdata.ToArray());
            set
            {
                AssertWriteEnabled();
                if (value == null) return;
                // Each application's group replaces that application's xdata; a group of the name alone removes it.
                foreach (var group in SplitByApplication(new List<TypedValue>(value.AsArray())))
                {
                    RemoveApplication((string)group[0].Value);
                    if (group.Count > 1) xdata.AddRange(group);
                }
            }
        }

        public ResultBuffer GetXDataForApplication(string applicationName)
        {
            foreach (var group in SplitByApplication(xdata))
                if (string.Equals((string)group[0].Value, applicationName, StringComparison.OrdinalIgnoreCase))
                    return new ResultBuffer(group.ToArray());
            return null;
        }

        private void RemoveApplication(string name)
        {
            var kept = new List<TypedValue>();
            foreach (var group in SplitByApplication(xdata))
                if (!string.Equals((string)group[0].Value, name, StringComparison.OrdinalIgnoreCase)) kept.AddRange(group);
            xdata = kept;
        }

        private static List<List<TypedValue>> SplitByApplication(List<TypedValue> values)
        {
            var groups = new List<List<TypedValue>>();
            foreach (var v in values)
            {
                if (v.TypeCode == 1001) groups.Add(new List<TypedValue>());
                if (groups.Count > 0) groups[groups.Count - 1].Add(v);
            }
            return groups;
        }

        public void CreateExtensionDictionary()
        {
            if (!extensionDictionary.IsNull) return;
            if (database == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            AssertWriteEnabled();
            var dict = new DBDictionary();
            extensionDictionary = database.AddDBObject(dict);
            dict.OwnerId = ObjectId;
        }

        internal void SetExtensionDictionary(ObjectId id) => extensionDictionary = id;

        /// <summary>A copy that belongs to no database yet (same class, same values).</summary>
        public virtual object Clone()
        {
            var copy = (DBObject)MemberwiseClone();
            copy.RestoreState(CaptureState());
            copy.database = null;
            copy.handle = 0;
            copy.ownerId = ObjectId.Null;
            copy.erased = false;
            copy.extensionDictionary = ObjectId.Null;
            copy.openMode = OpenMode.ForWrite;
            copy.comObject = null;
            return copy;
        }

        // ---- the object as automation (COM) clients see it ----
        private CadHost.ComObject comObject;

        public object AcadObject => comObject ?? (comObject = new CadHost.ComObject(this));

        internal void NotifyModified() => comObject?.RaiseModified();

        // ---- state copies for transactions ----
        private static readonly Dictionary<Type, FieldInfo[]> fieldsByType = new Dictionary<Type, FieldInfo[]>();

        private static FieldInfo[] StateFields(Type type)
        {
            lock (fieldsByType)
            {
                if (fieldsByType.TryGetValue(type, out var fields)) return fields;
                var list = new List<FieldInfo>();
                for (var t = type; t != null && t != typeof(Drawable); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.Name != nameof(database) && f.Name != nameof(comObject)) || t != typeof(DBObject)) list.Add(f);
                return fieldsByType[type] = list.ToArray();
            }
        }

        internal object[] CaptureState()
        {
            var fields = StateFields(GetType());
            var values = new object[fields.Length];
            for (int i = 0; i < fields.Length; i++) values[i] = CopyValue(fields[i].GetValue(this));
            return values;
        }

        internal void RestoreState(object[] values)
        {
            var fields = StateFields(GetType());
            for (int i = 0; i < fields.Length; i++) fields[i].SetValue(this, CopyValue(values[i]));
        }

        private static object CopyValue(object value)
        {
            if (value is Array array) return array.Clone();
            if (value is ArrayList arrayList) return new ArrayList(arrayList);
            if (value is ICollection && value.GetType().IsGenericType)
            {
                var def = value.GetType().GetGenericTypeDefinition();
                if (def == typeof(Dictionary<,>) || def == typeof(SortedDictionary<,>))
                {
                    var comparer = value.GetType().GetProperty("Comparer").GetValue(value);
                    return Activator.CreateInstance(value.GetType(), value, comparer);
                }
                if (def == typeof(List<>) || def == typeof(HashSet<>) || def == typeof(LinkedList<>))
                    return Activator.CreateInstance(value.GetType(), value);
            }
            return value;
        }
    

        /// <summary>Whether the object is shown in the context (an annotation scale): the drawing text lists an
        /// object's contexts by handle in its property bag, e.g. `AnnotationScales=31,33`.</summary>
        public bool HasContext(ObjectContext context)
        {
            if (context == null || !extraProperties.TryGetValue("AnnotationScales", out var list)) return false;
            foreach (var h in list.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                if (long.TryParse(h, System.Globalization.NumberStyles.HexNumber, null, out var handle) && handle == context.handle) return true;
            return false;
        }
    }
}
